/*
 * Merges the controls' brush dictionary into the application resources and tints its brushes with
 * the colors of the chosen theme and style. The first load reads the base dictionary, copies each
 * color from the matching color file onto the brush of the same key, and merges the result. Later
 * loads with another theme or style recolor those same brushes in place, so anything already using
 * them changes without a new dictionary. The last theme and style are kept so a repeated call
 * skips this work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Helpers;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.RT.Helpers
{
    public static class ElledorThemesHelper
    {
        #region Fields
        private static ResourceDictionary dict;
        /// <summary>
        /// Null until the first load, so the first call always differs from it and builds the
        /// dictionary.
        /// </summary>
        private static ElledorWinRTThemes? lastTheme;
        private static ElledorWinRTThemeStyle lastThemeStyle;
        #endregion

        #region Public Methods
        /// <summary>
        /// Load current theme.
        /// </summary>
        public static void LoadTheme()
        {
            LoadTheme(ElledorSettingsInternalHelper.CurrentTheme, ElledorSettingsInternalHelper.CurrentThemeStyle);
        }

        /// <summary>
        /// Load theme.
        /// </summary>
        public static void LoadTheme(ElledorWinRTThemes theme, ElledorWinRTThemeStyle themeStyle)
        {
            if (lastTheme != theme || lastThemeStyle != themeStyle)
            {
                if (dict != null && Application.Current.Resources.MergedDictionaries.Contains(dict))
                {
                    ApplyNewColors(theme, themeStyle);
                }
                else
                {
                    var systemDictionary = new ResourceDictionary
                    {
                        Source = new Uri("ms-appx:///Stimulsoft.Controls.RT/Theme/StimulsoftControlsTheme.xaml")
                    };

                    // The file name is the theme's enum name without its first 10 characters,
                    // followed by the style name; a theme name shorter than 10 characters would
                    // make Remove throw.
                    var uri = string.Format("ms-appx:///Stimulsoft.Controls.RT/Theme/Office2013/{0}{1}.xaml",
                        theme.ToString().Remove(0, 10),
                        themeStyle);

                    var colorsDictionary = new ResourceDictionary
                    {
                        Source = new Uri(uri)
                    };

                    // Each key in the color file must name a SolidColorBrush in the base
                    // dictionary and hold a Color, or the lookup or the casts fail.
                    foreach (var key in colorsDictionary.Keys)
                    {
                        ((SolidColorBrush) systemDictionary[key]).Color = (Color) colorsDictionary[key];
                    }

                    dict = systemDictionary;

                    Application.Current.Resources.MergedDictionaries.Add(dict);
                }
            }
            else if (!Application.Current.Resources.MergedDictionaries.Contains(dict))
                Application.Current.Resources.MergedDictionaries.Add(dict);

            // Recorded after either branch, so a later call with the same pair only merges the
            // dictionary again if it was removed.
            lastTheme = theme;
            lastThemeStyle = themeStyle;
        }

        private static void ApplyNewColors(ElledorWinRTThemes theme, ElledorWinRTThemeStyle themeStyle)
        {
            var uri = string.Format("ms-appx:///Stimulsoft.Controls.RT/Theme/Office2013/{0}{1}.xaml",
                theme.ToString().Remove(0, 10),
                themeStyle);

            var colorsDictionary = new ResourceDictionary
            {
                Source = new Uri(uri)
            };

            foreach (var key in colorsDictionary.Keys)
            {
                ((SolidColorBrush)dict[key]).Color = (Color)colorsDictionary[key];
            }
        }
        #endregion
    }
}
