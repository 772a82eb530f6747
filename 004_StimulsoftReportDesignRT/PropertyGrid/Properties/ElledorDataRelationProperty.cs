/*
 * Shows a band's data relation in the property grid as a toggle button. The caption is the
 * relation's name in brackets, or a bracketed not-assigned text. Pressing the button opens
 * ElledorBandPage and hands it this property object, which implements
 * IElledorEditingCompleteSupportProperty. EditingComplete is the single routine that rebuilds the
 * caption, and UpdateProperty and the constructor call it too.
 */
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.RT.Extensions;
using System.Reflection;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Dictionary;
using Stimulsoft.Report.Design.RT.Editors;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorDataRelationProperty : ElledorProperty, IElledorEditingCompleteSupportProperty
	{
		#region Handlers

		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			this.editorButton.IsChecked = false;
			var designerControl = (ElledorDesignerControl)this.propertyGrid.DesignerControl;
			// Arguments are the designer control, the first selected object, this property and the
			// integer 1. ElledorDataSourceProperty sends the same page three arguments without an
			// integer, and ElledorFilterProperty sends 4.
			var townArgs = new object[4] { designerControl, this.objs[0], this, 1 };
			designerControl.Navigate(typeof(ElledorBandPage), townArgs);
		}

		#endregion

		#region Methods
		public void EditingComplete()
		{
			// A multi-selection always yields the not-assigned caption, as does a property value
			// that is null or not an ElledorDataRelation.
			if (this.objs.Length == 1)
			{
				var type = this.objs[0].GetType();
				var info = type.GetProperty(this.propertyName);
				var value = info.GetValue(this.objs[0], null) as ElledorDataRelation;
				if (value != null)
				{
                    this.editorButton.Content = "[" + value.Name + "]";
					return;
				}
			}
            this.editorButton.Content = "[" + ElledorLocalization.Get("Report", "NotAssigned") + "]";
		}

		public override void UpdateProperty()
		{
			this.EditingComplete();
		}

		#endregion

		#region Controls
		private readonly ElledorEditorToggleButton editorButton;
		#endregion

		public ElledorDataRelationProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "DataRelation")
		{
			var grid = this.CreateGrid();

			//editorButton
			this.editorButton = new ElledorEditorToggleButton();
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			var editorButton = this.editorButton;
			editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);
			grid.Children.Add(this.editorButton);

			this.EditingComplete();
		}
	}
}
