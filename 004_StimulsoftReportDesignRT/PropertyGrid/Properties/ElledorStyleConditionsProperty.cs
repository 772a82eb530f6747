/*
 * Read-only property-grid row for a style's Conditions collection. The text box shows a bracketed
 * localized label: one key when the single selected object has at least one condition, and another
 * otherwise, including whenever several objects are selected. The edit button opens a conditions
 * editor on the collection of the first object, taken as an ElledorBaseStyle in the constructor.
 */
using System;
using Stimulsoft.Base;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Styles;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.PropertyGrid;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using System.Reflection;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorStyleConditionsProperty : ElledorProperty
	{
		private readonly ElledorEditableTextBox textBox;
		private readonly ElledorBaseStyle style;

		private void TextBoxEditorButtonClick(object sender, EventArgs e)
		{
            var editor = new ElledorStyleConditionsEditorWindow(style.Conditions);
			editor.Show();
		}

		/// <summary>
		/// True only for exactly one object whose property is a non-empty
		/// ElledorStyleConditionsCollection. Several objects, a null value, another type or an
		/// empty collection give false.
		/// </summary>
		private bool CheckValue()
		{
			if (objs.Length == 1)
			{
				System.Type classType = objs[0].GetType();
				PropertyInfo info = classType.GetProperty(propertyName);

				ElledorStyleConditionsCollection conditions = info.GetValue(objs[0], null) as ElledorStyleConditionsCollection;
				if (conditions != null && conditions.Count > 0)
					return true;
			}
			return false;
		}

		public override void UpdateProperty()
		{
			string val = this.CheckValue() ? "title" : "NoConditions";
			textBox.Text = "[" + ElledorLocalization.Get("FormConditions", val) + "]";
		}
		

		public ElledorStyleConditionsProperty(Stimulsoft.Report.RT.PropertyGrid.IElledorPropertyGrid propertyGrid,
			Object[] objs)
			: base(propertyGrid, objs, "Conditions")
		{
			this.style = objs[0] as ElledorBaseStyle;

			var grid = CreateGrid();            

			this.textBox = new ElledorEditableTextBox() { IsReadOnly = true };
			
			Grid.SetColumn(textBox, 1);

			UpdateProperty();
			textBox.EditorButtonClick += TextBoxEditorButtonClick;
			grid.Children.Add(textBox);
		}
	}
}
