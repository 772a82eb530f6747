/*
 * Shows which page a sub-report uses and lets the user pick another in a select window. The window
 * is built for the first selected sub-report and shown. When it closes, the toggle button is
 * reset. Only if the dialog was accepted does CheckValue reread SubReportPage and refresh the
 * caption. This class itself writes nothing to the sub-report; it only reflects whatever
 * SubReportPage holds after the window closes.
 */
using System;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.ShapeTypes;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.TextFormats;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Design.RT.Chart;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.RT.PropertyGrid;

using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorSubReportPageProperty : ElledorProperty
    {
        #region Handler events
        private readonly ElledorEditorToggleButton editorButton;
        
        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            // The cast requires objs[0] to be an ElledorSubReport. With several objects selected,
            // only the first is passed to the window.
            ElledorSubReportPageSelectWindow subReportPageSelectWindow = new ElledorSubReportPageSelectWindow(this.propertyGrid.DesignerControl, (ElledorSubReport)this.objs[0]);
            subReportPageSelectWindow.Closed += new System.EventHandler(this.SubReportPageSelectWindowClosed);
            subReportPageSelectWindow.Show();
        }

        private void SubReportPageSelectWindowClosed(object sender, System.EventArgs e)
        {
            // The button is reset before the result is checked, so a cancelled dialog also
            // releases it.
            this.editorButton.IsChecked = false;
            ElledorWindow window = (ElledorWindow)sender;
            // A cancelled dialog leaves the caption as it was.
            if (!window.DialogResult) return;
            this.CheckValue();
        }
        #endregion

        #region ElledorSubReportPageProperty
        private void CheckValue()
        {
            // The caption has three cases. One sub-report shows its page's Name, or NotAssigned
            // when no page is set. A multi-selection always shows NotAssigned, even if every
            // selected sub-report has a page.
            if (this.objs.Length == 1)
            {
                ElledorSubReport subReport = (ElledorSubReport)this.objs[0];
                if (subReport.SubReportPage == null)
                    this.editorButton.Content  = "[" + ElledorLocalization.Get("Report", "NotAssigned") + "]";
                else
                    this.editorButton.Content  = subReport.SubReportPage.Name;
            }
            else
                this.editorButton.Content = "[" + ElledorLocalization.Get("Report", "NotAssigned") + "]";
        }

        public override void UpdateProperty()
        {
            this.CheckValue();
        }

        public ElledorSubReportPageProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "SubReportPage")
        {
            Grid grid = CreateGrid();
            this.editorButton = new ElledorEditorToggleButton();
            // CheckValue runs only after the button exists, because it writes to the button's
            // Content.
            CheckValue();
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);

            grid.Children.Add(this.editorButton);
        }
        #endregion
    }
}
