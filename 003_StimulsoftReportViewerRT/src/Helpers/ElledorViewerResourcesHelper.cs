using System;
using Windows.UI.Xaml;

namespace Stimulsoft.Report.Viewer.RT.Helpers
{
    /// <summary>
    /// Merges the viewer's resources (Themes/Generic.xaml) into the application's resources, where the viewer's
    /// files look them up.
    /// </summary>
    internal static class ElledorViewerResourcesHelper
    {
        #region Consts
        private const string ResourcesUri = "ms-appx:///Stimulsoft.Report.Viewer.RT/Themes/Generic.xaml";
        #endregion

        #region Fields
        private static bool isLoaded;
        #endregion

        #region Methods
        /// <summary>
        /// Merges the viewer's resources into the application's resources, once.
        /// </summary>
        public static void LoadResources()
        {
            if (isLoaded || Application.Current == null) return;

            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(ResourcesUri) });
            isLoaded = true;
        }
        #endregion
    }
}
