/*
 * Describes one series type the user can pick: its category name and index for grouping, the chart
 * type to create, a localized display title and a thumbnail loaded from the package's chart images
 * folder.
 */
#region Using directives
using System;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base.Localization;
#endregion

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal class ElledorSeriesItem
    {
        #region Properties
        public readonly string Category;
        public readonly int CategoryIndex;
        public readonly Type Type;

        private readonly string title;

        public string Title
        {
            get
            {
                return this.title;
            }
        }

        /// <summary>
        /// Keeps the untranslated title, which names the thumbnail file; for example "StackedBar"
        /// maps to Images/Chart/StackedBar.png.
        /// </summary>
        private readonly string imageName;

        /// <summary>
        /// Each read creates a new BitmapImage rather than reusing a cached one.
        /// </summary>
        public BitmapImage Image
        {
            get
            {
                return
                    new BitmapImage(new Uri(
                        string.Format("ms-appx:///Stimulsoft.Report.Design.RT/Images/Chart/{0}.png", this.imageName),
                        UriKind.RelativeOrAbsolute));
            }
        }        
        #endregion

        #region Ctor
        public ElledorSeriesItem(string category, int categoryIndex, string title, Type type)
        {            
            this.Category = category;
            this.CategoryIndex = categoryIndex;
            this.imageName = title;
            this.title = ElledorLocalization.Get("Chart", title, true);
            this.Type = type;
        }
        #endregion
    }
}
