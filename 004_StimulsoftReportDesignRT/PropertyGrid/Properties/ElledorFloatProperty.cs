/*
 * Edits a float property of every selected object through a text box in the property grid. Typing
 * sets isChange, and on LostFocus the text is parsed. A valid value goes to SetNewValue, which
 * writes it to all objects by reflection and asks for a report update; an invalid one restores the
 * last value and shows an error. defaultValue holds the value last shown or written, and
 * UpdateProperty reloads it from the objects via CheckValue.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.RT.Extensions;
using System.Reflection;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Localization;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorFloatProperty : ElledorProperty
	{
		#region Fields
		/// <summary>
		/// This is the last value shown or written. The box reverts to it after bad input, and
		/// SetNewValue compares against it.
		/// </summary>
		private float defaultValue;
        private bool isChange;
        private readonly bool canBeNegative;
		#endregion

		#region Handlers
		private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
		{
			this.isChange = true;
		}

        private void TextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the box without typing does nothing, so focus changes alone never write to
            // the objects.
            if (!this.isChange) return;
            this.isChange = false;

            bool isBad = false;
            float value;
            if (float.TryParse(this.textBox.Text, out value))
            {
                if (this.canBeNegative)
                {
                    this.SetNewValue(value);
                }
                else
                {
                    // When negatives are not allowed, zero is rejected too: 0 or -1.5 restores the
                    // previous text, while 0.5 is accepted.
                    if (value > 0) this.SetNewValue(value);
                    else isBad = true;
                }
            }
            else
            {
                isBad = true;
            }

            if (!isBad) return;

            this.textBox.Text = this.defaultValue.ToString();
            this.isChange = false;

            ElledorPropertyGridHelper.ShowError();
        }

        #endregion

		#region Methods
		protected override void SetNewValue(object value)
		{
			float val = (float)value;
			// Entering the value already held writes nothing and skips the report update.
			if (this.defaultValue == val) return;
			this.defaultValue = val;

			for (int index = 0; index < this.objs.Length; index++)
			{
				Type type = this.objs[index].GetType();
				PropertyInfo info = type.GetProperty(this.propertyName);				
				info.SetValue(this.objs[index], this.defaultValue, null);
			}

			this.UpdateReport(updatePage, updateOnlyComponents, updatePropertyGrid, false);
		}

		private float CheckValue()
		{
			Type firstType = this.objs[0].GetType();
			PropertyInfo info = firstType.GetProperty(this.propertyName);
			// The property must be a float on each object, otherwise the unboxing cast throws.
			float firstResult = (float)info.GetValue(this.objs[0], null);

			if (this.objs.Length > 1)
			{
				for (int index = 1; index < this.objs.Length; index++)
				{
					Type type = this.objs[index].GetType();
					PropertyInfo nextInfo = type.GetProperty(this.propertyName);
					float nextResult = (float)nextInfo.GetValue(this.objs[index], null);
					if (nextResult != firstResult)
					{
						// NaN marks a mixed selection: values 2.5 and 3 give NaN, while 2.5 and
						// 2.5 give 2.5.
						firstResult = float.NaN;
						break;
					}
				}
			}
			return firstResult;
		}

		public override void UpdateProperty()
		{
			float val = this.CheckValue();
			// On a mixed selection defaultValue keeps its previous value, which is 0 when the row
			// is first built, so the box shows that value rather than any object's own.
			if (!float.IsNaN(val))
			{
				this.defaultValue = val;
			}
			this.textBox.Text = this.defaultValue.ToString();
			this.isChange = false;
		}
		#endregion

		#region Controls
		private readonly ElledorTextBox textBox;
		#endregion

		public ElledorFloatProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName,
			bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool canBeNegative)
			: base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
		{
            this.canBeNegative = canBeNegative;
			var grid = this.CreateGrid();

			//textBox			
			this.textBox = new ElledorTextBox();
			this.textBox.SetValue(Grid.ColumnProperty, 1);
			// Fills the text box from the selected objects before the LostFocus and TextChanged
			// handlers are attached.
			this.UpdateProperty();
			var textBox = this.textBox;
            textBox.LostFocus += new RoutedEventHandler(this.TextBoxLostFocus);
			textBox = this.textBox;
			textBox.TextChanged += new TextChangedEventHandler(this.TextBoxTextChanged);

			grid.Children.Add(this.textBox);
		}
	}
}
