using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Controls.RT.Controls.Ribbon
{
    public sealed partial class RibbonSelectColorsControl
    {
        #region Methods
        /// <summary>
        /// Fills the panels with a button for each color: the theme colors in a row with their variants in the rows
        /// below (panel2), the standard colors in a row (panel1).
        /// </summary>
        private void AddColorButtons()
        {
            // The first row holds the theme colors themselves. The rows added below hold their
            // variants.
            this.panel2.Children.Add(this.CreateColorRow(RibbonColorPalette.ThemeColors));

            var variants = new Color[RibbonColorPalette.ThemeColors.Length][];
            for (int column = 0; column < variants.Length; column++)
                variants[column] = RibbonColorPalette.GetVariants(RibbonColorPalette.ThemeColors[column]);

            // Each row takes the n-th variant of every theme color, so the rows line up under
            // their base colors. This needs at least one theme color, and every GetVariants call
            // must return the same number of variants.
            for (int row = 0; row < variants[0].Length; row++)
            {
                var colors = new Color[variants.Length];
                for (int column = 0; column < variants.Length; column++)
                    colors[column] = variants[column][row];

                this.panel2.Children.Add(this.CreateColorRow(colors));
            }

            this.panel1.Children.Add(this.CreateColorRow(RibbonColorPalette.StandardColors));
        }

        private StackPanel CreateColorRow(Color[] colors)
        {
            var row = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (var color in colors)
            {
                var button = new RibbonSmallColorButton
                {
                    Background = new SolidColorBrush(color),
                    Width = 16,
                    Height = 16,
                    Margin = new Thickness(2)
                };
                // Every button shares one handler, which reads the color back from Background.
                // Background must therefore stay a SolidColorBrush.
                button.Click += this.ColorButtonClick;
                row.Children.Add(button);
            }
            return row;
        }
        #endregion

        #region Constructor
        public RibbonSelectColorsControl()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent because panel1, panel2 and the localized labels
            // are created there.
            this.AddColorButtons();
            this.Localize();
        }
        #endregion
    }
}
