/*
 * Edits a text-valued property of the selected objects, either typed into a box or built in a
 * separate text editor window. The showTextEditor flag, fixed at construction, picks the mode. In
 * editor mode the box is read-only and its edit button opens the window. In plain mode the button
 * is hidden and the text is committed on focus loss, but only after a change. Both paths end in
 * SetNewValue, which writes the text to every selected object and refreshes the report. If
 * startEvent is set, it also tells the grid that a value changed.
 */
using System;
using System.Reflection;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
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

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    #region ElledorTextProperty
    internal sealed class ElledorTextProperty : ElledorProperty
    {
        #region Fields
        private readonly ElledorEditableTextBox textBox;
        /// <summary>
        /// True when the property holds an ElledorExpression whose Value carries the text; false
        /// when the property is a plain string.
        /// </summary>
        private readonly bool showTextEditor;
        #endregion

        #region Handler Events
        private void TextBoxEditorButtonClick(object sender, EventArgs e)
        {
            // The window starts from the box text, which is the first object's value, or empty for
            // a multi-selection.
            PropertyGrid.Controls.ElledorTextEditorWindow editor = new PropertyGrid.Controls.ElledorTextEditorWindow((ElledorDesignerControl)this.propertyGrid.DesignerControl, this.textBox.Text, ElledorDictionaryPanelService.DictBuildType.All, false);
            editor.Closed += new EventHandler(this.TextEditorWindowClosed);
            editor.Show();
        }

        private void TextEditorWindowClosed(object sender, EventArgs e)
        {
            PropertyGrid.Controls.ElledorTextEditorWindow editor = (PropertyGrid.Controls.ElledorTextEditorWindow)sender;
            // A cancelled window changes neither the box nor the objects.
            if (!editor.DialogResult) return;
            this.textBox.Text = editor.Expression;
            SetNewValue(this.textBox.Text);
        }

        /// <summary>
        /// A dirty flag, set by TextChanged and cleared on commit or reload, so that merely passing
        /// focus through the box does not rewrite every selected object.
        /// </summary>
        bool isChanged = false;
        private void TextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            if (!isChanged) return;
            // Cleared first, so the next focus loss commits only after a new edit.
            isChanged = false;
            this.SetNewValue(this.textBox.Text);
        }

        private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            this.isChanged = true;
        }
        #endregion

        #region Methods
        protected override void SetNewValue(object value)
        {
            string textValue = (string)value;
            // Keeps the box in step when the value arrives from the editor window or another
            // caller.
            this.textBox.Text = textValue;

            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);

                // In expression mode, each object's existing expression is read, its Value changed
                // and then set back. Each selected object therefore keeps its own expression
                // object and only its text changes.
                if (this.showTextEditor)
                {
                    ElledorExpression expression = (ElledorExpression)pi.GetValue(this.objs[index], null);
                    expression.Value = textValue;
                    pi.SetValue(this.objs[index], expression, null);
                }
                else pi.SetValue(this.objs[index], textValue, null);                
            }
            UpdateReport();
            // startEvent is set from the constructor argument, so some properties refresh the
            // report without notifying the grid.
            if (this.startEvent) propertyGrid.OnChangeValue();
        }

        private string CheckValue()
        {
            // Several objects show an empty box, and whatever is then committed is written to all
            // of them alike.
            if (objs.Length > 1) return string.Empty;

            Type type = this.objs[0].GetType();
            PropertyInfo pi = type.GetProperty(this.propertyName);

            if (this.showTextEditor)
                return ((ElledorExpression)pi.GetValue(this.objs[0], null)).Value;
            else
                return pi.GetValue(this.objs[0], null) as string;
        }

        public override void UpdateProperty()
        {
            this.textBox.Text = CheckValue();
            // Cleared after reloading, so a pending edit flag does not commit the reloaded text on
            // the next focus loss.
            this.isChanged = false;
        }

        public ElledorTextProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool showTextEditor, bool startEvent) :
            base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
        {
            this.showTextEditor = showTextEditor;
            this.startEvent = startEvent;

            Grid grid = CreateGrid();
            this.textBox = new ElledorEditableTextBox();
            // The text is loaded before TextChanged is hooked below, so this first assignment does
            // not mark the property as changed.
            this.textBox.Text = CheckValue();
            this.textBox.SetValue(Grid.ColumnProperty, 1);
            grid.Children.Add(this.textBox);
            if (showTextEditor)
            {
                // Read-only, so in expression mode the text changes only through the editor
                // window.
                this.textBox.IsReadOnly = true;
                this.textBox.EditorButtonClick += new EventHandler(this.TextBoxEditorButtonClick);
            }
            else
            {
                this.textBox.ShowEditButton = Visibility.Collapsed;
                this.textBox.TextChanged += new TextChangedEventHandler(TextBoxTextChanged);
                this.textBox.LostFocus += new RoutedEventHandler(TextBoxLostFocus);
            }
        }
        #endregion
    }
    #endregion
}
