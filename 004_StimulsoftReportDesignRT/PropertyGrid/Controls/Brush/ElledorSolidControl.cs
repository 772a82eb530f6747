using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Controls.Brush
{
    /// <summary>
    /// The editor of a solid brush in PropertyGridBrushControl: one colour.
    /// </summary>
    internal sealed class ElledorSolidControl : UserControl, IElledorPropertyGridBrushControl
    {
        #region Fields
        private readonly PropertyGridBrushControl brushControl;
        internal readonly ElledorColorButton colotButtonSolid;
        #endregion

        #region Methods
        public void SetNewBrush()
        {
            this.brushControl._brush = new ElledorSolidBrush(this.colotButtonSolid.SelectedBrush.Color);
            this.brushControl.InvokeBrushChanged();
        }
        #endregion

        #region Handlers
        private void ColorButtonSelectedColorChanged(object sender, Color color)
        {
            this.SetNewBrush();
        }
        #endregion

        #region Constructor
        public ElledorSolidControl(PropertyGridBrushControl brushControl)
        {
            this.brushControl = brushControl;
            this.Height = 40;

            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition());

            var label = new TextBlock
            {
                Text = ElledorLocalization.Get("PropertyMain", "Color"),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(4, 0, 4, 0)
            };
            grid.Children.Add(label);

            this.colotButtonSolid = new ElledorColorButton
            {
                SelectedBrush = new Windows.UI.Xaml.Media.SolidColorBrush(Colors.White),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(4, 0, 4, 0)
            };
            this.colotButtonSolid.SetValue(Grid.ColumnProperty, 1);
            this.colotButtonSolid.SelectedColorChanged += this.ColorButtonSelectedColorChanged;
            grid.Children.Add(this.colotButtonSolid);

            this.Content = grid;
        }
        #endregion
    }
}
