/*
 * Shows one of several image-related properties of a component on a toggle button, and opens
 * ElledorImageEditorPage at the tab given by startTab. The same startTab decides how
 * UpdateProperty reads the property value. On the image tab, any non-null value gives a fixed
 * localized caption. The data-column, image-data and image-URL tabs show the stored text or
 * expression value itself. The constructor builds the row and then fills the caption.
 */
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.RT.Extensions;
using System.Reflection;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Editors;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorImageProperty : ElledorProperty
	{
		#region Fields
        /// <summary>
        /// Set once in the constructor; it selects the editor tab and also which value type
        /// UpdateProperty expects.
        /// </summary>
        private readonly ElledorImageEditorPage.StartTab startTab;
		#endregion

		#region Handlers
		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			var designerControl = (ElledorDesignerControl)this.propertyGrid.DesignerControl;
			var townArgs = new object[3] { designerControl, this.objs[0], this.startTab };
			designerControl.Navigate(typeof(ElledorImageEditorPage), townArgs);
			
			// Unchecking lets the toggle raise Checked again on the next press.
			this.editorButton.IsChecked = false;
		}
		#endregion

		#region Methods
		public override void UpdateProperty()
		{
			// Several selected objects leave the caption empty, since no single value is read.
			if (this.objs.Length == 1)
			{
				var type = this.objs[0].GetType();
				var info = type.GetProperty(this.propertyName);
				var value = info.GetValue(this.objs[0], null);
				switch (this.startTab)
				{
					case ElledorImageEditorPage.StartTab.Image:
						if (value != null)
						{
                            this.editorButton.Content = "(" + ElledorLocalization.Get("Components", "ElledorImage") + ")";
							return;
						}
                        break;

					case ElledorImageEditorPage.StartTab.DataColumn:
						// The value is shown only when it is a non-empty string; other types fall
						// through to the not-assigned caption.
						if (!string.IsNullOrEmpty(value as string))
						{
							this.editorButton.Content = value as string;
							return;
						}
                        break;

					case ElledorImageEditorPage.StartTab.ImageData:
						// An expression with an empty Value counts as not assigned, so it shows
						// the bracketed not-assigned text rather than a blank button.
						if ((value as ElledorExpression) != null && !string.IsNullOrEmpty((value as ElledorExpression).Value))
						{
							this.editorButton.Content = (value as ElledorExpression).Value;
							return;
						}
                        break;

					case ElledorImageEditorPage.StartTab.ImageURL:
						if ((value as ElledorImageURLExpression) != null && !string.IsNullOrEmpty((value as ElledorImageURLExpression).Value))
						{
							this.editorButton.Content = (value as ElledorImageURLExpression).Value;
							return;
						}
                        break;
				}
                // Reached when the value is missing or empty for the current tab, or when startTab
                // matches none of the four cases.
                this.editorButton.Content = "[" + ElledorLocalization.Get("Report", "NotAssigned") + "]";
			}
			else this.editorButton.Content = string.Empty;
		}

		#endregion

		#region Controls
		private readonly ElledorEditorToggleButton editorButton;
		#endregion

		public ElledorImageProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName,
			ElledorImageEditorPage.StartTab startTab)
			: base(propertyGrid, objs, propertyName, false, true, false)
		{
			this.startTab = startTab;
			var grid = this.CreateGrid();

			//editorButton
			this.editorButton = new ElledorEditorToggleButton();
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			var editorButton = this.editorButton;
			editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);
			grid.Children.Add(this.editorButton);

			this.UpdateProperty();
		}
	}
}
