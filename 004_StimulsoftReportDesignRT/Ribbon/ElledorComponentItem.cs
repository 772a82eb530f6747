/*
 * Wraps one toolbox component service as a bindable item carrying its category name and index, the
 * service's localized name and an icon built from the service's component id. OnPropertyChanged
 * raises a change for Name only, so bound views re-read the localized text.
 */
using System;
using System.ComponentModel;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Report.Components;
using Stimulsoft.Report;
using Stimulsoft.Base.Localization;

namespace Stimulsoft.Report.Design.RT.Ribbon
{
    internal sealed class ElledorComponentItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        internal void OnPropertyChanged()
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("Name"));
        }

        /// <summary>
        /// Name is read from the service on every get, not stored, so raising the change
        /// notification is enough to refresh it.
        /// </summary>
        public string Name
        {
            get
            {
                return Service.LocalizedName;
            }
        }

        public readonly string Category;
        public readonly int CategoryIndex;
        public readonly ElledorComponent Service;
        public BitmapImage ImageSource
        {
            get
            {
                // A new BitmapImage is created on every read; for a component id of "Text" the
                // path ends in "/Images/Toolbox/Text.png".
                return new BitmapImage(new Uri(string.Format("ms-appx:///Stimulsoft.Report.Design.RT/Images/Toolbox/{0}.png", Service.ComponentId), UriKind.Absolute));
            }
        }

        /// <summary>
        /// The fields are readonly, so category, index and service stay fixed once the item is
        /// built.
        /// </summary>
        public ElledorComponentItem(string category, int categoryIndex, ElledorComponent service)
        {
            this.Category = category;
            this.CategoryIndex = categoryIndex;
            this.Service = service;
        }
    }
}
