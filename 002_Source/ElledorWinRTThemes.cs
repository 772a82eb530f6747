namespace Stimulsoft.Controls.RT
{
    /// <summary>
    /// The themes of the controls. The name without its "Office2013" prefix names the theme's color file
    /// (Theme/Office2013/{theme}{style}.xaml, see ElledorThemesHelper).
    /// </summary>
    public enum ElledorWinRTThemes
    {
        /// <summary>
        /// Both enums are kept in the settings by number, so reordering their members changes a
        /// saved choice.
        /// </summary>
        Office2013White,
        Office2013LightGray,
        Office2013DarkGray
    }

    /// <summary>
    /// The accent colors of a theme.
    /// </summary>
    public enum ElledorWinRTThemeStyle
    {
        Blue,
        Carmine,
        Green,
        Orange,
        Purple,
        Teal,
        Violet
    }
}
