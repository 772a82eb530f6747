/*
 * Toolbox entry for one report component, exposing its localized name and an icon loaded from the
 * app package. OnPropertyChanged lets bound views re-read the name after the localized text
 * changes.
 */
using System.ComponentModel;
using Stimulsoft.Base;
using Stimulsoft.Report.Components;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Design.RT.GridViewElements
{
	/// <summary>
	/// Describes a class which handles a report component in the toolbox.
	/// </summary>
	internal sealed class ElledorToolboxElement : INotifyPropertyChanged
	{
		#region Events

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Always reports "Name", since that is the only property here whose value can change.
        /// </summary>
        public void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Name"));
            }
        }
		#endregion

		#region Properties
		public string Name
		{
            get
            {
                return Service.LocalizedName;
			}
		}

        public BitmapImage ImageSource
        {
            get
            {
                return new BitmapImage(new System.Uri(string.Format("ms-appx:///Stimulsoft.Report.Design.RT/Images/Toolbox/{0}.png", Service.ComponentId), System.UriKind.RelativeOrAbsolute));
            }
        }
		#endregion

		#region Fields
        /// <summary>
        /// The component this entry represents; both the caption and the icon path are read from
        /// it.
        /// </summary>
        public readonly ElledorComponent Service;
		#endregion

		#region Constructors
		public ElledorToolboxElement(ElledorComponent service)
		{
			this.Service = service;
		}
		#endregion
	}
}
