/*
 * Edits a DateTime property through a date picker. The current value is read into defaultValue and
 * shown in the picker. When the picker reports a new date, that date is stored in defaultValue and
 * written to every selected object, followed by a change notice. The constructor forces startEvent
 * on.
 */
#region Usings
using System;
using System.Reflection;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml;
#endregion
namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorDateProperty : ElledorProperty
    {
        #region Fields
        private readonly ElledorDatePicker datePicker;
        /// <summary>
        /// Shared between the picker handler and SetNewValue: the handler stores the new date here,
        /// and SetNewValue writes this field, not its argument.
        /// </summary>
        private DateTime defaultValue;
        #endregion

        #region ElledorProperty override
        protected override void SetNewValue(object value)
        {
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                property.SetValue(this.objs[index], this.defaultValue, null);
            }
            this.InvokeChangeValue();
        }

        private void CheckValue()
        {
            if (this.objs.Length > 1)
            {
                // With several objects there is no single value to show, so the picker starts at
                // the current local date and time.
                this.defaultValue = DateTime.Now;
            }
            else
            {
                Type type = this.objs[0].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                this.defaultValue = (DateTime)property.GetValue(this.objs[0], null);
            }
        }

        private void DatePickerDateChanged(object sender, ElledorDateChangedEventArgs e)
        {
            defaultValue = e.NewDateTime;
            this.SetNewValue(null);
        }

        public override void UpdateProperty()
        {
            this.CheckValue();
            this.datePicker.CurrentlySelectedDate = this.defaultValue;
        }
        #endregion

        #region Constructor
        public ElledorDateProperty(
            IElledorPropertyGrid propertyGrid,
            object[] objs,
            string propertyName)
            : base(propertyGrid, objs, propertyName)
        {
            this.startEvent = true;
            var elem = CreateGrid();

            this.CheckValue();
            this.datePicker = new ElledorDatePicker();
            this.datePicker.SetValue(Windows.UI.Xaml.Controls.Grid.ColumnProperty, 1);
            // The date is set before DateChanged is attached, so the initial load is not written
            // back.
            this.datePicker.CurrentlySelectedDate = this.defaultValue;
            this.datePicker.DateChanged += DatePickerDateChanged;
            elem.Children.Add(this.datePicker);
        }
        #endregion
    }
}
