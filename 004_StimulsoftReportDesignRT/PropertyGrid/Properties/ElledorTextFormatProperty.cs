/*
 * Edits the text format of text components through a format editor window opened for the first
 * selected component. When the window closes with an accepted result, the caption is refreshed and
 * SetNewValue copies the first component's format to the rest of the selection. With one object,
 * the caption shows the format's ServiceName; with several, it is blank.
 */
using System;
using System.Reflection;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report;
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
using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorTextFormatProperty : ElledorProperty
    {
        #region Handler events
        private readonly ElledorEditorToggleButton editorButton;
        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            // The window gets objs[0] cast to ElledorText, so the edited format is always the
            // first selected component's.
            ElledorTextFormatEditorWindow editor = new ElledorTextFormatEditorWindow((ElledorDesignerControl)this.propertyGrid.DesignerControl, (ElledorText)this.objs[0]);
            editor.Closed += new System.EventHandler(this.TextFormatEditorWindowClosed);
            editor.Show();
        }

        private void TextFormatEditorWindowClosed(object sender, System.EventArgs e)
        {
            this.editorButton.IsChecked = false;
            // A cancelled dialog leaves both the caption and the other selected objects untouched.
            if (!((ElledorTextFormatEditorWindow)sender).DialogResult) return;
            this.CheckValue();
            // SetNewValue does not read its argument, so null is fine here. It takes the format
            // from objs[0].
            this.SetNewValue(null);
        }
        #endregion

        #region Methods.override
        protected override void SetNewValue(object value)
        {
            // With one object there is nothing to propagate. With three selected texts, objs[1]
            // and objs[2] each receive a separate Clone of objs[0]'s format instead of the shared
            // instance.
            if (this.objs.Length > 1)
            {
                Type type = this.objs[0].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                ElledorFormatService textFormat = (ElledorFormatService)pi.GetValue(this.objs[0], null);

                // The loop starts at 1 because objs[0] is the source of the format.
                for (int index = 1; index < this.objs.Length; index++)
                {
                    type = this.objs[index].GetType();
                    pi = type.GetProperty(this.propertyName);
                    pi.SetValue(this.objs[index], textFormat.Clone(), null);
                }
            }
        }
        #endregion

        #region Methods
        private void CheckValue()
        {
            // Several objects get an empty caption, since their formats may differ.
            if (this.objs.Length > 1)
                this.editorButton.Content = string.Empty;
            else
            {
                Type type = this.objs[0].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                // The single-object case expects a non-null ElledorFormatService, because its
                // ServiceName is read on the next line.
                ElledorFormatService textFormat = (ElledorFormatService)pi.GetValue(this.objs[0], null);
                this.editorButton.Content = textFormat.ServiceName;
            }
        }

        public override void UpdateProperty()
        {
            this.CheckValue();
        }

        public ElledorTextFormatProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "TextFormat")
        {
            Grid grid = CreateGrid();
            this.editorButton = new ElledorEditorToggleButton();
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);
            CheckValue();

            grid.Children.Add(this.editorButton);
        }
        #endregion
    }
}
