/*
 * Shows the business object bound to the selected component as a dotted path on a toggle button,
 * and opens a business object page when that button is pressed. The constructor builds the button
 * and then calls EditingComplete to fill in its caption. UpdateProperty calls EditingComplete
 * again, and the page is handed this instance. A path is shown only for a single selection whose
 * property holds a business object. Every other case shows the localized "not assigned" text in
 * brackets.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.RT.PropertyGrid;
using System.Reflection;
using System.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Report.Design.RT.Editors;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorBusinessObjectProperty :
		ElledorProperty,
        IElledorEditingCompleteSupportProperty
	{
		#region Fields
		private readonly ElledorEditorToggleButton editorButton = null;
        #endregion

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            // Unchecking at once makes the toggle act as a push button; editing happens on the
            // page it navigates to, not in a checked state.
            editorButton.IsChecked = false;

            var designerControl = (ElledorDesignerControl)propertyGrid.DesignerControl;
            // The page receives the designer control, the first selected object and this property
            // instance.
            designerControl.Navigate(typeof(ElledorBusinessObjectPage),
                new object[] { designerControl, objs[0], this });
        }

        #region IElledorEditingCompleteSupportProperty
        public void EditingComplete()
        {
            if (objs.Length == 1)
            {
                var type = objs[0].GetType();
                // propertyName is "BusinessObject", fixed by the constructor, so this reads that
                // property by reflection from the single selected object.
                var property = type.GetProperty(propertyName);
                var businessObject = property.GetValue(objs[0], null) as ElledorBusinessObject;
                if (businessObject != null)
                {

	                var value = new StringBuilder();

	                value.Append(businessObject.Name);

	                // Walks up the parent chain and prepends each ancestor's name, so "Orders"
	                // under "Customers" becomes "Customers.Orders".
	                while (businessObject.ParentBusinessObject != null)
	                {
		                businessObject = businessObject.ParentBusinessObject;
		                value.Insert(0, businessObject.Name + ".");
	                }

	                editorButton.Content = value.ToString();
	                return;
                }             
            }

            // Reached for several selected objects, none selected, or a property value that is
            // null or not a business object.
            editorButton.Content = "[" + ElledorLocalization.Get("Report", "NotAssigned") + "]";
        }
        #endregion

        #region IElledorPropertyGridObject
        public override void UpdateProperty()
        {
            EditingComplete();
        }
        #endregion

        public ElledorBusinessObjectProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "BusinessObject")
		{
			#region Init grid
			var grid = CreateGrid();

			this.editorButton = new ElledorEditorToggleButton();
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			this.editorButton.Checked += new RoutedEventHandler(EditorButtonChecked);
			grid.Children.Add(editorButton);
			#endregion

            EditingComplete();
        }
	}
}
