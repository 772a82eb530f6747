/*
 * Edits a brush-valued property of the selected objects through a toggle button that opens a brush
 * editor window. The current brush is read lazily when the button is checked and handed to the
 * editor. On a positive close it is stored in currentBrush and written to every object, followed
 * by a report refresh and a change notice on the grid.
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
using Windows.UI.Xaml.Media;
#endregion

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorBrushProperty : ElledorProperty
    {
        #region Fields
        private readonly ElledorEditorToggleButton editorButton;
        /// <summary>
        /// Cached after the first read and never re-read from the objects, so the editor opens with
        /// the brush last chosen here.
        /// </summary>
        private ElledorBrush currentBrush;
        #endregion

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            this.CheckValue();
            // The window comes from a static member rather than being created per click, which is
            // why the Closed handler is detached again when it closes.
            var editWindow = ElledorBrushEditorWindow.DefaultBrushEditorWindow;
            editWindow.Brush = this.currentBrush;
            editWindow.Closed += this.BrushEditorWindowClosed;
            editWindow.Show();
        }

        private void BrushEditorWindowClosed(object sender, EventArgs e)
        {
            this.editorButton.IsChecked = false;
            var window = (ElledorBrushEditorWindow)sender;
            // Detaching keeps subscriptions from earlier clicks from piling up on a window object
            // obtained from a static member.
            window.Closed -= this.BrushEditorWindowClosed;
            if (window.DialogResult)
            {
                this.currentBrush = window.Brush;
                this.SetNewValue(this.currentBrush);
            }
        }

        protected override void SetNewValue(object value)
        {
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                property.SetValue(this.objs[index], value, null);
            }
            base.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
            base.propertyGrid.OnChangeValue();
        }

        private void CheckValue()
        {
            if (this.currentBrush != null) return;
            if (this.objs.Length > 1)
            {
                // With two or more objects selected, the editor starts from an empty brush rather
                // than from one object's value.
                this.currentBrush = new ElledorEmptyBrush();
            }
            else
            {
                Type type = this.objs[0].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                this.currentBrush = (ElledorBrush)property.GetValue(this.objs[0], null);
            }
        }

        #region Constructor
        public ElledorBrushProperty(
            IElledorPropertyGrid propertyGrid,
            object[] objs,
            string propertyName,
            bool updatePage,
            bool updateOnlyComponents,
            bool updatePropertyGrid)
            : base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
        {
            var elem = CreateGrid();

            this.editorButton = new ElledorEditorToggleButton
            {
                Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit", true) + "]"
            };
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += this.EditorButtonChecked;
            elem.Children.Add(this.editorButton);
        }
        #endregion
    }
}
