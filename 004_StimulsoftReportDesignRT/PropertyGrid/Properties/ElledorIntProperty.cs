/*
 * Edits a non-negative integer property on every selected object through a number-input text box.
 * An edit is committed only when the box loses focus after its text has changed. Unparsable or
 * negative text restores the last value and shows an error, while a valid number goes to
 * SetNewValue, which writes it by reflection and refreshes the report. CheckValue and
 * UpdateProperty read the current value back into the box, showing -1 when the selected objects
 * hold different values.
 */
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.RT.Extensions;
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorIntProperty : ElledorProperty
	{
		private readonly ElledorTextBox textBox;

		/// <summary>
		/// Last value shown or written; it becomes -1 after CheckValue finds differing values among
		/// the selected objects.
		/// </summary>
		private int defaultValue;

		/// <summary>
		/// Set by any text change and checked on focus loss, so leaving the box without typing
		/// writes nothing.
		/// </summary>
		private bool isChanged;

		private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
		{
			this.isChanged = true;
		}

		private void TextBoxLostFocus(object sender, RoutedEventArgs e)
		{
			if (!this.isChanged) return;
			this.isChanged = false;

			bool isError = false;
			int val;
			if (int.TryParse(this.textBox.Text, out val))
			{
				// Example: "12" is written, while "-3" or "abc" sets isError and the text reverts
				// to defaultValue.
				if (val >= 0) this.SetNewValue(val);
				else isError = true;
			}
			else
			{
				isError = true;
			}

			if (isError)
			{
				this.textBox.Text = this.defaultValue.ToString();
                this.isChanged = false;
			    ElledorPropertyGridHelper.ShowError();
            }
        }

		protected override void SetNewValue(object value)
		{
			int newValue = (int)value;

			// Entering the value already held does nothing: no property write, no report update
			// and no change event.
			if (this.defaultValue == newValue)
				return;

			this.defaultValue = newValue;

			for (int index = 0; index < this.objs.Length; index++)
			{
				Type type = this.objs[index].GetType();
				PropertyInfo info = type.GetProperty(this.propertyName);
				info.SetValue(this.objs[index], this.defaultValue, null);
			}

			this.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
			this.InvokeChangeValue();
		}

		private void CheckValue()
		{
			Type type = this.objs[0].GetType();
			PropertyInfo info = type.GetProperty(this.propertyName);
			int value = (int)info.GetValue(this.objs[0], null);
            if (this.objs.Length > 1)
            {
                // The pre-increment starts the loop at index 1, so each further object is compared
                // with the first; for example, values 5, 5, 7 give -1.
                for (int index = 0; ++index < this.objs.Length; )
                {
                    Type type1 = this.objs[index].GetType();
                    PropertyInfo info1 = type1.GetProperty(this.propertyName);
                    int value1 = (int)info1.GetValue(this.objs[index], null);
                    if (value1 != value)
                    {
                        value = -1;
                        break;
                    }
                }
            }
			this.defaultValue = value;
		}

		public override void UpdateProperty()
		{
			this.CheckValue();
			this.textBox.Text = this.defaultValue.ToString();
			this.isChanged = false;
		}

		public ElledorIntProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool startEvent)
			: base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
		{
			this.startEvent = startEvent;
			var grid = this.CreateGrid();
		    this.textBox = new ElledorTextBox
		    {
                InputScope = ElledorInputScopeHelpers.Number
		    };
		    this.textBox.SetValue(Grid.ColumnProperty, 1);
            // This call must come after textBox is created, because UpdateProperty writes its
            // Text.
            this.UpdateProperty();
            this.textBox.TextChanged += this.TextBoxTextChanged;
            this.textBox.LostFocus += this.TextBoxLostFocus;
			grid.Children.Add(this.textBox);
		}
	}
}
