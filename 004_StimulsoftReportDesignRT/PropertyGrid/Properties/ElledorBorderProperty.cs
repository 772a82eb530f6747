/*
 * Edits the Border property of the selected objects through a toggle button that opens a border
 * editor window. The constructor reads the current border once into defaultValue, and that value
 * is passed to the editor when the button is checked. When the editor closes with a positive
 * result, its border replaces defaultValue and is written to every object. The base is given a
 * fixed property name and flags that refresh only components.
 */
#region Usings
using System;
using System.Reflection;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.Editors;
#endregion

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorBorderProperty : ElledorProperty
    {
        #region Fields
        /// <summary>
        /// Holds the border shown to the editor and the one written by SetNewValue; for a multiple
        /// selection it starts as a new ElledorBorder.
        /// </summary>
        private ElledorBorder defaultValue;
        private readonly ElledorEditorToggleButton editorButton;
        #endregion

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            var editWindow = new ElledorBorderEditorWindow(this.defaultValue);
            // A new window is created on each click, so this Closed handler belongs to that window
            // only.
            editWindow.Closed += this.BorderEditorWindowClosed;
            editWindow.Show();
        }

        private void BorderEditorWindowClosed(object sender, EventArgs e)
        {
            // Unchecks the toggle whatever the result, so the next click raises Checked again.
            this.editorButton.IsChecked = false;
            var window = (ElledorBorderEditorWindow)sender;
            if (window.DialogResult)
            {
                this.defaultValue = window.Border;
                this.SetNewValue(this.defaultValue);
            }
        }

        protected override void SetNewValue(object value)
        {
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                // Writes defaultValue rather than the argument; callers set defaultValue first, as
                // BorderEditorWindowClosed does.
                property.SetValue(this.objs[index], this.defaultValue, null);
            }
            base.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
            base.propertyGrid.OnChangeValue();
        }

        private void CheckValue()
        {
            if (this.objs.Length > 1)
            {
                this.defaultValue = new ElledorBorder();
            }
            else
            {
                Type type = this.objs[0].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                this.defaultValue = (ElledorBorder)property.GetValue(this.objs[0], null);
            }
        }

        #region Constructor
        public ElledorBorderProperty(IElledorPropertyGrid propertyGrid, object[] objs) : base(propertyGrid, objs, "Border", false, true, false)
        {
            this.CheckValue();
            var elem = CreateGrid();

            this.editorButton = new ElledorEditorToggleButton();
            this.editorButton.Checked += this.EditorButtonChecked;
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit", true) + "]";
            elem.Children.Add(this.editorButton);
        }
        #endregion
    }
}
