/*
 * Grid item for a component. Name is read live from the component. Each read of ImageSource builds
 * a new app-package bitmap from the component's ComponentId, for example a toolbox image named
 * after that id.
 */
using System;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT.GridViewElements
{
    internal sealed class ElledorEditorComponentElement
    {
        public readonly ElledorComponent Service;

        public ElledorEditorComponentElement(ElledorComponent service)
        {
            this.Service = service;
        }

        public string Name
        {
            get
            {
                return this.Service.Name;
            }
        }

        public BitmapImage ImageSource
        {
			get
			{
                return new BitmapImage(new Uri($"ms-appx:///Stimulsoft.Report.Design.RT/Panels/Images/Toolbox/{Service.ComponentId}.png", UriKind.RelativeOrAbsolute));
			}
        }
    }
}
