/*
 * Shows the twelve months of one year as items, with the one whose index equals currentMonth
 * starting checked, and raises HeaderChange with the year. UpdateNewDate stores the month and
 * year, rebuilds the bound collection and queues one checked flag per item;
 * GetContainerForItemOverride takes these flags from the front as containers are made.
 */
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Data;
using System.Collections.Generic;
using Windows.UI.Xaml.Media;
using Windows.ApplicationModel;
using System.Globalization;
using Stimulsoft.Controls.RT.SaveLoad;

namespace Stimulsoft.Controls.RT.Controls
{
    internal sealed class ElledorDatePickerMonthControl : ItemsControl
    {
        readonly CollectionViewSource cvs1;

        readonly ObservableCollection<ElledorMonthItem> data;

        private readonly List<bool> IsCheckedList = new List<bool>();

        public ElledorDatePickerMonthControl()
        {
            this.DefaultStyleKey = typeof(ElledorDatePickerMonthControl);
            if (DesignMode.DesignModeEnabled)
            {
                return;
            }
            this.cvs1 = new CollectionViewSource();
            this.data = new ObservableCollection<ElledorMonthItem>();
            this.cvs1.Source = this.data;

            Binding b = new Binding();
            b.Source = cvs1;
            this.SetBinding(ItemsControl.ItemsSourceProperty, b);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            var button = new global::Stimulsoft.Controls.RT.Controls.ElledorMonthItem(this);
            // Each new container takes and removes the oldest queued flag.
            if (this.IsCheckedList[0]) button.IsChecked = true;
            this.IsCheckedList.RemoveAt(0);
            return button;
        }

        /// <summary>
        /// The parent control reads currentMonth and currentYear to page by one year and to start
        /// the year view.
        /// </summary>
        internal int currentMonth = 0;

        internal int currentYear = 0;

        internal sealed class ElledorMonthItem
        {
            internal readonly int month;

            public string Month
            {
                get
                {
                    // Indexes the current culture's genitive abbreviated month names with the
                    // zero-based month, so index 0 is the first month.
                    return CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthGenitiveNames[this.month];
                }
            }

            public ElledorMonthItem(int month)
            {
                this.month = month;
            }
        }

        internal ElledorDatePicker ElledorDatePicker = null;

        internal void UpdateNewDate(int currentMonth, int currentYear)
        {
            this.currentMonth = currentMonth;
            this.currentYear = currentYear;
            this.data.Clear();
            // Items are numbered 0 to 11, and the checked flag compares that index directly with
            // currentMonth as it was passed in.
            for (int i = 0; i < 12; i++)
            {
                IsCheckedList.Add(i == currentMonth);
                this.data.Add(new ElledorMonthItem(i));
            }

            this.InvokeHeaderChange(currentYear.ToString());
        }

        public event ElledorDatePickerHeaderChangeEventHandler HeaderChange;

        private void InvokeHeaderChange(string newHeader)
        {
            if (this.HeaderChange != null) this.HeaderChange(this, new ElledorDatePickerHeaderChangeEventArgs(newHeader));
        }
    }
}
