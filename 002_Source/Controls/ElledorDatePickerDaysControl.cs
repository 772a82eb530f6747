/*
 * Lays out one month as a 42-cell grid of day items whose weeks start on Monday, padded with the
 * last days of the previous month and the first days of the next. UpdateNewDate rebuilds the bound
 * collection and queues one checked flag per item, and GetContainerForItemOverride takes these
 * flags from the front as containers are made, so the current day's container starts checked. Each
 * rebuild raises HeaderChange with the month and year text.
 */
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

        /// <summary>
        /// Flags are queued in item order, and each container creation removes the front entry, so
        /// flags and containers pair up by position.
        /// </summary>
        private readonly List<bool> IsCheckedList = new List<bool>();

        internal DateTime CurrentDateTimeInternal
        {
            get
            {
                return this.currentDateTime;
            }
        }

        /// <summary>
        /// Starts at the current local time and changes only when UpdateNewDate receives a value.
        /// </summary>
        private DateTime currentDateTime = DateTime.Now;

        public ElledorDatePickerDaysControl()
        {
            this.DefaultStyleKey = typeof(ElledorDatePickerDaysControl);
            // In the designer the collection and binding are not created, so data stays null.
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

            // Expects the first seven children of gridLabels to be TextBlocks, which receive
            // localized Monday-to-Sunday abbreviations in that order.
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

        /// <summary>
        /// Text is the two-digit day number; Opacity is 1 for days of the shown month and 0.4 for
        /// padding days from the neighbouring months.
        /// </summary>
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
            DayOfWeek dayOfWeek = new DateTime(this.currentDateTime.Year, this.currentDateTime.Month, 1).DayOfWeek;
            // DayOfWeek counts Sunday as 0, and the mapping yields one less than the number of
            // days before the first Monday column: Monday gives -1 (none), Wednesday 1 (two days)
            // and Sunday 5 (six days).
            int monDelta = (int)dayOfWeek;
            if (monDelta == 0) monDelta = 5; else monDelta -= 2;

            if (monDelta >= 0)
            {
                DateTime dt = this.currentDateTime.AddMonths(-1);
                int day = DateTime.DaysInMonth(dt.Year, dt.Month);
                // With a 30-day previous month and monDelta 1, minDay is 29, so days 29 and 30 are
                // added.
                int minDay = day - monDelta;

                for (int i = minDay; i <= day; i++)
                {
                    IsCheckedList.Add(false);
                    this.data.Add(new ElledorDateItem(new DateTime(dt.Year, dt.Month, i), false));
                }
            }

            int dayInCurrentMonth = DateTime.DaysInMonth(this.currentDateTime.Year, this.currentDateTime.Month);

            for (int i = 1; i <= dayInCurrentMonth; i++)
            {
                IsCheckedList.Add(i == this.currentDateTime.Day);
                this.data.Add(new ElledorDateItem(new DateTime(this.currentDateTime.Year, this.currentDateTime.Month, i)));
            }

            // Reused as the number of next-month days needed to reach 42: a 31-day month starting
            // on Wednesday gives 2 + 31 = 33 items and 9 trailing days.
            monDelta = 42 - this.data.Count;

            if (monDelta > 0)
            {
                DateTime dt = this.currentDateTime.AddMonths(1);
                for (int i = 1; i <= monDelta; i++)
                {
                    IsCheckedList.Add(false);
                    this.data.Add(new ElledorDateItem(new DateTime(dt.Year, dt.Month, i), false));
                }
            }

            // "y" is the culture's year-month pattern.
            this.InvokeHeaderChange(this.currentDateTime.ToString("y"));
        }

        public event ElledorDatePickerHeaderChangeEventHandler HeaderChange;

        private void InvokeHeaderChange(string newHeader)
        {
            if (this.HeaderChange != null) this.HeaderChange(this, new ElledorDatePickerHeaderChangeEventArgs(newHeader));
        }
    }
}
