/*
 * Edits a long property of the selected objects through a numeric text box. The value is read into
 * defaultValue when the editor is built or refreshed, and zero is shown whenever more than one
 * object is selected. Typing sets isChanged, and on focus loss the text is parsed as a long. A
 * valid number goes to SetNewValue, which skips it when it equals defaultValue, writes it to each
 * object by reflection, refreshes the report and raises the change event. An invalid number shows
 * the error marker instead.
 */
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Design.RT.PropertyGrid;
using Stimulsoft.Report.RT.PropertyGrid;
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorLongProperty : ElledorProperty
    {
        #region Fields
        private bool isChanged;
        private readonly ElledorTextBox textBox;
        private long defaultValue;
        #endregion

        #region Methods.Set
        protected override void SetNewValue(object value)
        {
            var v = (long)value;
            // Because a multiple selection shows 0, entering 0 there returns at this point and
            // leaves the objects' differing values as they are.
            if (this.defaultValue == v) return;
            this.defaultValue = v;

            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                // A boxed long is written, and reflection does not convert it, so each target
                // property must be of type long.
                pi.SetValue(this.objs[index], this.defaultValue, null);
            }
            this.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, false);
            this.InvokeChangeValue();
        }
        #endregion

        #region Methods
        private void CheckValue()
        {
            if (this.objs.Length > 1)
            {
                this.defaultValue = 0;
            }
            else
            {
                Type type = this.objs[0].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                this.defaultValue = (long)pi.GetValue(this.objs[0], null);
            }
        }
        #endregion

        #region Events
        private void TextBoxTextChanged(object sender, Windows.UI.Xaml.Controls.TextChangedEventArgs e)
        {
            this.isChanged = true;
        }

        private void TextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.isChanged) return;
            this.isChanged = false;

            bool isError = false;
            long value;
            // long.TryParse rejects fractions and out-of-range input, such as "1.5" or a 20-digit
            // number, so both show the error marker.
            if (long.TryParse(this.textBox.Text, out value))
            {
                this.SetNewValue(value);
            }
            else
            {
                isError = true;
            }

            if (isError)
            {
                this.textBox.ShowError = Visibility.Visible;
                ElledorPropertyGridHelper.ShowError();
                return;
            }
            this.textBox.ShowError = Visibility.Collapsed;
        }


        public override void UpdateProperty()
        {
            this.CheckValue();
            this.textBox.Text = this.defaultValue.ToString();
            this.isChanged = false;
        }
        #endregion

        #region this
        public ElledorLongProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName)
            : base(propertyGrid, objs, propertyName)
        {
            this.startEvent = true;

            var grid = this.CreateGrid();
            this.textBox = new ElledorTextBox()
            {
                InputScope = ElledorInputScopeHelpers.Number
            };
            this.textBox.SetValue(Grid.ColumnProperty, 1);
            // Runs before the handlers are attached, so the initial text is not treated as an
            // edit.
            this.UpdateProperty();
            this.textBox.TextChanged += this.TextBoxTextChanged;
            this.textBox.LostFocus += this.TextBoxLostFocus;
            grid.Children.Add(this.textBox);
        }
        #endregion
    }
}
