/*
 * Edits the shape type of the selected shapes through a picker shown next to a toggle button.
 * Pressing the button opens ElledorShapeTypeControl, preset with the first shape's current service
 * id. The picker hands the chosen service back through SetNewValue, which assigns it to every
 * selected shape and then refreshes the report with the update flags kept by the base class.
 * CheckDefaultValue sets the button caption when the property is built and again whenever the grid
 * calls UpdateProperty.
 */
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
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
using Stimulsoft.Controls.RT;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorShapeTypeProperty : ElledorProperty
    {
        #region Handler events
        private readonly ElledorEditorToggleButton editorButton;
        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            ElledorShape shape = (ElledorShape)this.objs[0];
            // SetNewValue is passed as the callback, so a selection in the picker goes straight
            // into the assignment loop below.
            ElledorShapeTypeControl.Show(this.editorButton, shape.ShapeType.ServiceId, SetNewValue);
        }
        #endregion

        #region Methods
        protected override void SetNewValue(object value)
        {
            // The cast expects the picker to return an ElledorShapeTypeService; any other value
            // throws InvalidCastException before any shape is changed.
            ElledorShapeTypeService shapeType = (ElledorShapeTypeService)value;
                        
            for (int index = 0; index < this.objs.Length; index++)
            {
                ElledorShape shape = (ElledorShape)this.objs[index];
                shape.ShapeType = shapeType;
            }
            UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
        }

        private void CheckDefaultValue()
        {
            // A single shape shows its service id as text. A multi-selection shows the bracketed
            // localized Edit caption, because the shapes may hold different types.
            if (this.objs.Length == 1)
            {
                ElledorShape shape = (ElledorShape)this.objs[0];
                this.editorButton.Content = shape.ShapeType.ServiceId.ToString();
            }
            else
                this.editorButton.Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]";
        }

        public override void UpdateProperty()
        {
            CheckDefaultValue();
        }

        public ElledorShapeTypeProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "ShapeType", false, true, false)
        {
            this.editorButton = new ElledorEditorToggleButton();
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);

            Grid grid = CreateGrid();
            grid.Children.Add(this.editorButton);            

            // This must run after the button is created, because CheckDefaultValue writes to its
            // Content.
            CheckDefaultValue();
        }
        #endregion
    }
}
