using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Data;
using System.Collections.Generic;
using Windows.UI.Xaml.Media;
using Windows.ApplicationModel;
using Stimulsoft.Controls.RT.SaveLoad;

namespace Stimulsoft.Controls.RT.Controls
{
    internal sealed class ElledorDatePickerYearControl : ItemsControl
    {
        readonly CollectionViewSource cvs1;

        readonly ObservableCollection<ElledorYearItem> data;

        private readonly List<bool> IsCheckedList = new List<bool>();

        public ElledorDatePickerYearControl()
        {
            this.DefaultStyleKey = typeof(ElledorDatePickerYearControl);
            if (DesignMode.DesignModeEnabled)
            {
                return;
            }
            this.cvs1 = new CollectionViewSource();
            this.data = new ObservableCollection<ElledorYearItem>();
            this.cvs1.Source = this.data;

            Binding b = new Binding();
            b.Source = cvs1;
            this.SetBinding(ItemsControl.ItemsSourceProperty, b);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            var button = new global::Stimulsoft.Controls.RT.Controls.ElledorYearItem(this);
            // Each new container takes and removes the oldest queued flag.
            if (this.IsCheckedList[0]) button.IsChecked = true;
            this.IsCheckedList.RemoveAt(0);
            return button;
        }

        /// <summary>
        /// Start year of the shown page, which the parent reads when paging by twelve.
        /// </summary>
        internal int currentYear = 0;

        internal sealed class ElledorYearItem
        {
            internal readonly int year;

            public string Year
            {
                get
                {
                    // Pads to four digits, so year 100 reads "0100".
                    return this.year.ToString("0000");
                }
            }

            public ElledorYearItem(int year)
            {
                this.year = year;
            }
        }

        internal ElledorDatePicker ElledorDatePicker = null;

        internal void UpdateNewDate(int currentYear)
        {
            this.currentYear= currentYear;
            this.data.Clear();
            for (int i = 0; i < 12; i++)
            {
                int year = currentYear + i;
                // Only the first item (i == 0) matches currentYear, so the start of the page is
                // the one checked.
                IsCheckedList.Add(year == currentYear);
                this.data.Add(new ElledorYearItem(year));
            }

            // The range is inclusive: a page starting at 100 gives the header "100 - 111".
            this.InvokeHeaderChange(string.Format("{0} - {1}", currentYear, currentYear + 11));
        }

        public event ElledorDatePickerHeaderChangeEventHandler HeaderChange;

        private void InvokeHeaderChange(string newHeader)
        {
            if (this.HeaderChange != null) this.HeaderChange(this, new ElledorDatePickerHeaderChangeEventArgs(newHeader));
        }
    }
}
