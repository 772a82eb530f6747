using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Data;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Media;
using Windows.ApplicationModel;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.SaveLoad;

namespace Stimulsoft.Controls.RT.Controls
{
    internal sealed class ElledorDatePickerDaysControl : ItemsControl
    {
        readonly CollectionViewSource cvs1;

        readonly ObservableCollection<ElledorDateItem> data;

        private readonly List<bool> IsCheckedList = new List<bool>();

        internal DateTime CurrentDateTimeInternal
        {
            get
            {
                return this.currentDateTime;
            }
        }

        private DateTime currentDateTime = DateTime.Now;

        public ElledorDatePickerDaysControl()
        {
            this.DefaultStyleKey = typeof(ElledorDatePickerDaysControl);
            if (DesignMode.DesignModeEnabled)
            {
                return;
            }
            this.cvs1 = new CollectionViewSource();
            this.data = new ObservableCollection<ElledorDateItem>();
            this.cvs1.Source = this.data;

            Binding b = new Binding();
            b.Source = cvs1;
            this.SetBinding(ItemsControl.ItemsSourceProperty, b);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var labelsName = new[] { 
                    "AbbreviatedDayMonday",
                    "AbbreviatedDayTuesday",
                    "AbbreviatedDayWednesday",
                    "AbbreviatedDayThursday",
                    "AbbreviatedDayFriday",
                    "AbbreviatedDaySaturday",
                    "AbbreviatedDaySunday"
            };

            Grid panel = this.GetTemplateChild("gridLabels") as Grid;
            for (int i = 0; i < 7; i++)
            {
                TextBlock tb = (TextBlock)panel.Children[i];
                tb.Text = ElledorLocalization.Get("A_WebViewer", labelsName[i], true); 
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            var button = new ElledorDayItem(this);
            if (this.IsCheckedList[0]) button.IsChecked = true;
            this.IsCheckedList.RemoveAt(0);
            return button;
        }

        internal sealed class ElledorDateItem
        {
            public string Text
            {
                get
                {
                    return this.dt.Day.ToString("00");
                }
            }

            public double Opacity
            {
                get
                {
                    return this.isRootItem ? 1 : 0.4;
                }
            }

            public ElledorDateItem(DateTime dt, bool isRootItem = true)
            {
                this.dt = dt;
                this.isRootItem = isRootItem;
            }

            readonly bool isRootItem;

            internal readonly DateTime dt;
        }

        internal ElledorDatePicker ElledorDatePicker = null;

        internal void UpdateNewDate(DateTime? newDateTime)
        {
            if (newDateTime.HasValue) this.currentDateTime = newDateTime.Value;
            this.data.Clear();
            foreach (var item in GetDayItems(this.currentDateTime, this.IsCheckedList))
                this.data.Add(item);

            this.InvokeHeaderChange(this.currentDateTime.ToString("y"));
        }

        /// <summary>
        /// Returns the 42 days (six weeks, from Monday) shown for the month of a date: the end of the month before,
        /// the month, and the start of the month after; for each adds to isChecked whether it is the date's day.
        /// </summary>
        internal static List<ElledorDateItem> GetDayItems(DateTime currentDateTime, List<bool> isChecked)
        {
            var items = new List<ElledorDateItem>();
            DayOfWeek dayOfWeek = new DateTime(currentDateTime.Year, currentDateTime.Month, 1).DayOfWeek;
            int monDelta = (int)dayOfWeek;
            if (monDelta == 0) monDelta = 5; else monDelta -= 2;

            if (monDelta >= 0)
            {
                DateTime dt = currentDateTime.AddMonths(-1);
                int day = DateTime.DaysInMonth(dt.Year, dt.Month);
                int minDay = day - monDelta;

                for (int i = minDay; i <= day; i++)
                {
                    isChecked.Add(false);
                    items.Add(new ElledorDateItem(new DateTime(dt.Year, dt.Month, i), false));
                }
            }

            int dayInCurrentMonth = DateTime.DaysInMonth(currentDateTime.Year, currentDateTime.Month);

            for (int i = 1; i <= dayInCurrentMonth; i++)
            {
                isChecked.Add(i == currentDateTime.Day);
                items.Add(new ElledorDateItem(new DateTime(currentDateTime.Year, currentDateTime.Month, i)));
            }

            monDelta = 42 - items.Count;

            if (monDelta > 0)
            {
                DateTime dt = currentDateTime.AddMonths(1);
                for (int i = 1; i <= monDelta; i++)
                {
                    isChecked.Add(false);
                    items.Add(new ElledorDateItem(new DateTime(dt.Year, dt.Month, i), false));
                }
            }

            return items;
        }

        public event ElledorDatePickerHeaderChangeEventHandler HeaderChange;

        private void InvokeHeaderChange(string newHeader)
        {
            if (this.HeaderChange != null) this.HeaderChange(this, new ElledorDatePickerHeaderChangeEventArgs(newHeader));
        }
    }
}
