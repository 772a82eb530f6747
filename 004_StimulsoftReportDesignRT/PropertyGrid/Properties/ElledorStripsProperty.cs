/*
 * Shows a chart's strips in the property grid as one toggle button with the localized Strips
 * caption, and edits them on a separate page. The constructor puts the button in column 1 of the
 * grid from CreateGrid and hooks Checked. The handler passes the designer and the first selected
 * object to ElledorStripsEditorPage.
 */
using System.Windows;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;

using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.ShapeTypes;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.TextFormats;
using Stimulsoft.Report.Design.RT.Chart;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorStripsProperty : ElledorProperty
    {
        #region Handler events
        private readonly ElledorEditorToggleButton editorButton;
        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            // Unchecked before navigating so the toggle behaves like a push button and raises
            // Checked again on the next press.
            this.editorButton.IsChecked = false;
            ElledorDesignerControl designer = (ElledorDesignerControl)this.propertyGrid.DesignerControl;
            // Only objs[0] is handed to the page, so with several objects selected only the first
            // one's strips are edited.
            object[] parameters = new object[] { designer, this.objs[0] };
            designer.Navigate(typeof(ElledorStripsEditorPage), parameters);
        }
        #endregion

        #region Methods
        public ElledorStripsProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "Strips", false, true, false)
        {
            Grid grid = CreateGrid();
            this.editorButton = new ElledorEditorToggleButton();
            this.editorButton.Content = "(" + ElledorLocalization.Get("PropertyMain", "Strips") + ")";
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);
            grid.Children.Add(this.editorButton);
        }
        #endregion
    }
}
