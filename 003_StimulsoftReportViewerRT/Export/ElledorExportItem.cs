/*
 * Wraps one export service together with the category name and index used to group it. The wrapper
 * exposes a display title and an icon image derived from the service on each read. The collection
 * builds these items from a service, category and index, and enumerates them straight from an
 * ObservableCollection that is exposed as an internal field.
 */
using System.ComponentModel;
using Stimulsoft.Base.Services;
using Stimulsoft.Report.Export;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Viewer.RT.Export
{
    internal sealed class ElledorExportItem : INotifyPropertyChanged
    {
        public readonly ElledorExportService Service;
        public readonly string Category;
        public readonly int CategoryIndex;

        public string Title
        {
            get
            {
                // Replace removes every "..." in the menu name, not only a trailing one, so
                // "Save...As..." becomes "SaveAs".
                return this.Service.ExportNameInMenu.Replace("...", string.Empty);
            }
        }

        public BitmapImage Image
        {
            get
            {
                // A new BitmapImage is created on every read, with nothing cached. The file name
                // is the ExportFormat value, so a format value X resolves to Export/Images/X.png
                // inside the app package.
                return new BitmapImage(new Uri(string.Format("ms-appx:///Stimulsoft.Report.Viewer.RT/Export/Images/{0}.png", this.Service.ExportFormat), UriKind.RelativeOrAbsolute));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Change notification is raised only for Title, whatever changed, because the property
        /// name is fixed.
        /// </summary>
        internal void OnPropertyChanged()
        {
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs("Title"));
        }

        public ElledorExportItem(ElledorExportService service, string category, int categoryIndex)
        {
            this.Service = service;
            this.Category = category;
            this.CategoryIndex = categoryIndex;
        }
    }

    /// <summary>
    /// Callers add items only through Add, which wraps the service. Enumeration then reads the same
    /// backing collection.
    /// </summary>
    internal sealed class ElledorExportItemCollection : IEnumerable<ElledorExportItem>
    {
        public IEnumerator<ElledorExportItem> GetEnumerator()
        {
            return this.ItemCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void Add(ElledorExportService service, string category, int categoryIndex)
        {
            var item = new ElledorExportItem(service, category, categoryIndex);
            this.ItemCollection.Add(item);
        }

        /// <summary>
        /// Being an internal mutable field, other code in the assembly can add to or replace this
        /// collection directly, bypassing Add.
        /// </summary>
        internal ObservableCollection<ElledorExportItem> ItemCollection = new ObservableCollection<ElledorExportItem>();
    }
}
