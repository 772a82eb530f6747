/*
 * Shows the bar code type of the selected objects on a toggle button in a property grid row, and
 * opens the bar code editor page when the button is checked. The button sits in column 1 of the
 * row grid that the base class creates. UpdateProperty reruns CheckValue so the caption follows
 * the current selection.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.BarCodes;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorBarCodeTypeProperty : ElledorProperty
    {
        #region Fields
        /// <summary>
        /// Created once in the constructor and kept so that UpdateProperty can change its caption
        /// later.
        /// </summary>
        private readonly ElledorEditorToggleButton editorButton;
        #endregion

        #region EventHandlers
        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            ElledorDesignerControl designerControl = (ElledorDesignerControl)this.propertyGrid.DesignerControl;
            // The page receives the designer control and only the first selected object, even when
            // several objects are selected.
            designerControl.Navigate(typeof(Stimulsoft.Report.Design.RT.Editors.ElledorBarCodesEditorPage), new object[] { designerControl, this.objs[0] });
        }
        #endregion

        #region Methods
        private string CheckValue()
        {
            // Two or more objects get a bracketed localized edit label; exactly one object gets
            // its type's BarCodeId as text.
            if (this.objs.Length > 1) return "[" + ElledorLocalization.Get("QueryBuilder", "Edit", true) + "]";
            else return ((ElledorBarCode)this.objs[0]).BarCodeType.BarCodeId.ToString();
        }

        public override void UpdateProperty()
        {
            this.editorButton.Content = this.CheckValue();
        }
        #endregion

        #region Constructors
        public ElledorBarCodeTypeProperty(IElledorPropertyGrid propertyGrid, object[] objs) : base(propertyGrid, objs, "BarCodeType")
        {
            Grid grid = this.CreateGrid();

            this.editorButton = new ElledorEditorToggleButton();
            this.editorButton.Content = this.CheckValue();
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += EditorButtonChecked;

            grid.Children.Add(this.editorButton);
        }
        #endregion
    }
}
