/*
 * Adds a property-grid row for a chart style's colors, with a toggle button in column 1 that opens
 * a color-collection editor on the StyleColors of the first edited object. When the window closes,
 * the button is unchecked, and on a positive dialog result the edited colors are written back to
 * the style.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Design.RT.Chart;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorStyleColorsProperty : ElledorProperty
    {        
        #region Fields
        private readonly ElledorEditorToggleButton editorButton;
        #endregion

        #region Handlers

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            #region Create a new window

            // objs[0] must be an ElledorChartStyle, or the cast throws.
            var chartStyle = (ElledorChartStyle) this.objs[0];
            var window = new ElledorColorCollectionEditorWindow(chartStyle.StyleColors);
            window.Closed += WindowClosed;

            window.Show();
            
            #endregion
        }

        private void WindowClosed(object sender, EventArgs e)
        {
            // Unchecking the button lets the next click raise Checked again, because Checked fires
            // only on the change to checked. This runs whether the dialog was accepted or
            // cancelled.
            this.editorButton.IsChecked = false;

            var window = sender as ElledorColorCollectionEditorWindow;
            
            // Detaching the handler stops the closed window from holding a reference to this row.
            window.Closed -= WindowClosed;
            if (!window.DialogResult) return;

            var chartStyle = (ElledorChartStyle) this.objs[0];
            chartStyle.StyleColors = window.StyleColors;
        }

        #endregion

        #region Constructor
        public ElledorStyleColorsProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "StyleColors") {
            #region Main paneles
            var grid = CreateGrid();
            #endregion

            #region Editors
            editorButton = new ElledorEditorToggleButton()
            {
                Content = string.Format("[{0}]", ElledorLocalization.Get("PropertyCategory", "ColorsCategory"))
            };

            editorButton.SetValue(Grid.ColumnProperty, 1);

            editorButton.Checked += this.EditorButtonChecked;
            grid.Children.Add(editorButton);
            #endregion
        }
        #endregion
    }
}
