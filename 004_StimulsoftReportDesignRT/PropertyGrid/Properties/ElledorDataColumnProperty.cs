/*
 * Edits a data column property, a string expression, through a toggle button whose caption is the
 * current value. Checking the button opens a data column window on the grid's designer control,
 * seeded with that caption. A positive close optionally trims the expression to its last segment,
 * shows it on the button and writes it to every selected object. UpdateProperty and the
 * constructor both set the caption from CheckValue.
 */
#region Usings
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.RT.PropertyGrid;
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
#endregion

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorDataColumnProperty : ElledorProperty
    {
        #region Private Fields
        /// <summary>
        /// When false, only the part after the last dot of a chosen expression is kept.
        /// </summary>
        private readonly bool isReturnFullPath;
        private readonly ElledorEditorToggleButton editorButton;
        #endregion

        #region Event Handlers
        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            // The designer control is cast to ElledorDesignerControl, so the grid must host that
            // type here.
            var dataColumnWindow = new ElledorDataColumnWindow((ElledorDesignerControl)propertyGrid.DesignerControl, editorButton.Content as string);
            dataColumnWindow.Closed += this.DataColumnWindowClosed;
            dataColumnWindow.Show();
        }

        private void DataColumnWindowClosed(object sender, EventArgs e)
        {
            this.editorButton.IsChecked = false;
            var window = (ElledorDataColumnWindow)sender;
            if (window.DialogResult)
            {
                string expression = window.Expression;
                if (!this.isReturnFullPath && expression.Length > 0)
                {
                    // Example: "Customers.Name" has its last dot at index 9, so Substring(10, 4)
                    // yields "Name". An expression with no dot is kept as is, and one ending in a
                    // dot becomes empty.
                    int index = expression.LastIndexOf('.');
                    if (index != -1)
                        expression = expression.Substring(index + 1, expression.Length - index - 1);
                }
                this.editorButton.Content = expression;
                this.SetNewValue(expression);
            }
        }
        #endregion

        #region ElledorProperty override
        protected override void SetNewValue(object value)
        {
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                property.SetValue(this.objs[index], value, null);
            }
        }

        /// <summary>
        /// Returns the value only for a single selection; with several objects, or a non-string
        /// value, it returns null and the button shows no caption.
        /// </summary>
        string CheckValue()
        {
            string dataColumnValue = null;
            if (this.objs.Length == 1)
            {
                Type type = this.objs[0].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                dataColumnValue = property.GetValue(this.objs[0], null) as string;
            }
            return dataColumnValue;
        }

        public override void UpdateProperty()
        {
            this.editorButton.Content = this.CheckValue();
        }
        #endregion

        #region Constructor
        public ElledorDataColumnProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName, bool returnFullPath = true)
            : base(propertyGrid, objs, propertyName)
        {
            isReturnFullPath = returnFullPath;
            var elem = CreateGrid();
            this.editorButton = new ElledorEditorToggleButton();
            this.editorButton.SetValue(Windows.UI.Xaml.Controls.Grid.ColumnProperty, 1);
            this.editorButton.Content = this.CheckValue();
            this.editorButton.Checked += this.EditorButtonChecked;
            elem.Children.Add(this.editorButton);
        }
        #endregion
    }
}
