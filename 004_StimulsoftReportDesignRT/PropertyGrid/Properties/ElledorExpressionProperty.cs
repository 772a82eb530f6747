/*
 * Edits an expression property through a toggle button whose content is the expression text.
 * Checking the button opens a text editor window on the designer, seeded with that text. When the
 * window closes the button is unchecked, and only a confirmed dialog copies the new expression
 * into the button and calls SetNewValue. SetNewValue ignores its argument. It writes the button
 * text into each object's existing ElledorExpression, assigns that object back through the
 * property and refreshes the report.
 */
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.RT.PropertyGrid;
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorExpressionProperty : ElledorProperty
    {
        #region Fields
        private readonly ElledorEditorToggleButton editorButton;
        #endregion

        #region EventHandlers
        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            // The editor's dictionary is limited to data sources and business objects.
            var window = new ElledorTextEditorWindow(
                (ElledorDesignerControl)this.propertyGrid.DesignerControl,
                this.editorButton.Content as string,
                ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects,
                false);

            window.Closed += this.TextEditorWindowClosed;
            window.Show();
        }

        private void TextEditorWindowClosed(object sender, EventArgs e)
        {
            // Unchecked first, so the button can be pressed again even after a cancel.
            this.editorButton.IsChecked = false;
            var window = (ElledorTextEditorWindow)sender;
            if (!window.DialogResult) return;

            this.editorButton.Content = window.Expression;
            // The argument is unused; SetNewValue reads the text back from the button content.
            this.SetNewValue(null);
        }
        #endregion

        #region Methods.Set
        protected override void SetNewValue(object value)
        {
            string text = (string)this.editorButton.Content;
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                // The existing expression object is changed in place, and only its Value is
                // replaced before it is assigned back through the setter.
                var elledorExpression = (ElledorExpression)pi.GetValue(this.objs[index], null);
                elledorExpression.Value = text;
                pi.SetValue(this.objs[index], elledorExpression, null);
            }
            this.UpdateReport();
        }
        #endregion

        #region Methods
        private string CheckValue()
        {
            // With several objects, the button shows empty text instead of any object's
            // expression.
            if (this.objs.Length > 1)
                return String.Empty;

            Type type = this.objs[0].GetType();
            PropertyInfo pi = type.GetProperty(this.propertyName);
            return ((ElledorExpression)pi.GetValue(this.objs[0], null)).Value;
        }
        #endregion

        #region Events
        public override void UpdateProperty()
        {
            this.editorButton.Content = this.CheckValue();
        }
        #endregion

        #region this
        public ElledorExpressionProperty(IElledorPropertyGrid propertyGrid,
            object[] objs, string propertyName,
            bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid)
            : base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
        {
            var grid = this.CreateGrid();

            this.editorButton = new ElledorEditorToggleButton()
            {
                Content = this.CheckValue(),
            };
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += this.EditorButtonChecked;
            grid.Children.Add(this.editorButton);
        }
        #endregion
    }
}
