/*
 * Edits a TimeSpan property of one or more objects through a time-only picker. The constructor
 * seeds the picker with today plus the current span, and each picked time is written by reflection
 * to every object before the change is announced.
 */
using System;
using Stimulsoft.Base;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.PropertyGrid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using System.Reflection;
using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorTimeProperty : ElledorProperty
	{
		private readonly ElledorDatePicker timePicker;
		private TimeSpan defaultValue;


        /// <summary>
        /// Ignores its argument and writes defaultValue to each object, then announces the change
        /// once after the loop.
        /// </summary>
        protected override void SetNewValue(object value)
        {
            for (int index = 0; index < this.objs.Length; index++)
            {
                var classType = this.objs[index].GetType();
                PropertyInfo info = classType.GetProperty(this.propertyName);
                info.SetValue(this.objs[index], this.defaultValue, null);
            }
            InvokeChangeValue();
        }

		private void CheckValue()
		{
			// Several objects may hold different times, so the editor starts at zero.
			if (objs.Length > 1)
			{
				defaultValue = TimeSpan.Zero;
			}
			else
			{
				System.Type classType = objs[0].GetType();
				PropertyInfo info = classType.GetProperty(propertyName);
				defaultValue = (TimeSpan)info.GetValue(objs[0], null);
			}
		}
	
		private void DateChanged(object sender, ElledorDateChangedEventArgs e)
		{
			// Only the time of day is kept, and the picker's date part is dropped.
			this.defaultValue = timePicker.CurrentlySelectedDate.TimeOfDay;
			this.SetNewValue(null);
		}

		public ElledorTimeProperty(Stimulsoft.Report.RT.PropertyGrid.IElledorPropertyGrid propertyGrid,
			Object[] objs,
			string propertyName)
			: base(propertyGrid, objs, propertyName)
		{
			this.startEvent = true;

			var grid = CreateGrid();

			// This must run before the picker is built, since its start date comes from
			// defaultValue; for example, 01:30 becomes today at 01:30.
			CheckValue();

			timePicker = new ElledorDatePicker {DateTimeFormat = ElledorDateTimeFormat.Time, CurrentlySelectedDate = DateTime.Today.Add(defaultValue)};

            Grid.SetColumn(timePicker, 1);
		    timePicker.DateChanged += DateChanged;

		    grid.Children.Add(timePicker);
		}
	}
}
