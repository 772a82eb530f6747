/*
 * A popup content control for picking a date in one of three views (days, months, years) and,
 * optionally, an hour and minute through two grid views. The owning picker opens it through
 * ActiveControlDays: while the days control is still null the date is held in a pending field,
 * otherwise the days view is shown and the hour and minute grids are set. The header button climbs
 * from days to months to years, the next and back buttons page whichever view is showing, and OK
 * joins the owner's selected date with the grid selections before hiding the popup. currentState
 * is shared by every navigation handler and decides which view they act on.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Controls.RT.Helpers;

namespace Stimulsoft.Controls.RT.Controls
{
    internal sealed partial class ElledorDatePickerControl : ContentControl
    {
        /// <summary>
        /// The order matters: buttonHeader_Click decrements the integer value, so with Year = 0,
        /// Month = 1 and Days = 2 each header click moves Days to Month to Year and stops at Year.
        /// </summary>
        enum DatePickerState
        {
            Year,
            Month,
            Days
        }

        /// <summary>
        /// Text shown above the views, empty by default; the header change handler below sets it.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(ElledorDatePickerControl), new PropertyMetadata(string.Empty));

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        internal ElledorDatePickerDaysControl ElledorDatePickerElledorDatesControl;
        internal ElledorDatePickerMonthControl ElledorDatePickerMonthControl;
        internal ElledorDatePickerYearControl ElledorDatePickerYearControl;
        StackPanel panelPages;
        Button buttonOK;
        Grid pageDate;
        Grid pageTime;
        RadioButton buttonDate;
        RadioButton buttonTime;

        internal ElledorDateTimeGridView gridView1;
        internal ElledorDateTimeGridView gridView2;

        DatePickerState currentState = DatePickerState.Days;
        internal ElledorDatePicker ElledorDatePicker = null;

        public ElledorDatePickerControl()
        {
            this.DefaultStyleKey = typeof(ElledorDatePickerControl);
        }

        /// <summary>
        /// The time page is the only page that shows the OK button, and the date page hides it
        /// again.
        /// </summary>
        private void buttonTime_Click(object sender, RoutedEventArgs e)
        {
            pageDate.Visibility = Visibility.Collapsed;
            pageTime.Visibility = Visibility.Visible;
            buttonOK.Visibility = Visibility.Visible;
        }

        private void buttonDate_Click(object sender, RoutedEventArgs e)
        {
            pageDate.Visibility = Visibility.Visible;
            pageTime.Visibility = Visibility.Collapsed;
            buttonOK.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Date held by ActiveControlDays while the days control is null; set back to null once the
        /// days view has been updated.
        /// </summary>
        DateTime? activeteDateTime = null;
        /// <summary>
        /// One-shot format request: ActiveControlDays stores it and CheckPanelPagesState applies it
        /// and then clears it.
        /// </summary>
        ElledorDateTimeFormat? _activateElledorDateTimeFormat = null;
        internal DateTime? newDateTime = null;

        /// <summary>
        /// Only DateTime shows the page tabs; Date or Time checks the matching radio button and
        /// hides the tabs. A null format returns at once, so the check-and-hide step runs only for
        /// an explicit request.
        /// </summary>
        void CheckPanelPagesState()
        {
            if (!_activateElledorDateTimeFormat.HasValue) return;

            switch (_activateElledorDateTimeFormat.Value)
            {
                case ElledorDateTimeFormat.DateTime:
                    panelPages.Visibility = Visibility.Visible;
                    break;

                case ElledorDateTimeFormat.Date:
                    buttonDate.IsChecked = true;
                    panelPages.Visibility = Visibility.Collapsed;
                    break;

                case ElledorDateTimeFormat.Time:
                    buttonTime.IsChecked = true;
                    panelPages.Visibility = Visibility.Collapsed;
                    break;
            }

            _activateElledorDateTimeFormat = null;
        }

        internal void ActiveControlDays(DateTime? dt, ElledorDateTimeFormat? _elledorDateTimeFormat = null)
        {
            this.currentState = DatePickerState.Days;
            this._activateElledorDateTimeFormat = _elledorDateTimeFormat;
            // With no days control yet, only the date is held; the format stays in its field.
            if (this.ElledorDatePickerElledorDatesControl == null) this.activeteDateTime = dt; 
            else
            {
                CheckPanelPagesState();
                    
                this.ElledorDatePickerElledorDatesControl.Visibility = Visibility.Visible;
                this.ElledorDatePickerMonthControl.Visibility = Visibility.Collapsed;
                this.ElledorDatePickerYearControl.Visibility = Visibility.Collapsed;
                this.activeteDateTime = null;
                if (dt.HasValue)
                {
                    this.ElledorDatePickerElledorDatesControl.UpdateNewDate(dt);
                    SetTimeSpan(dt.Value);
                }
                else
                {
                    // With no date, the days view redisplays its own current month, and the time
                    // is reset to 00:00 through a fixed date that is used only for its zero hour
                    // and minute.
                    this.ElledorDatePickerElledorDatesControl.UpdateNewDate(ElledorDatePickerElledorDatesControl.CurrentDateTimeInternal);
                    SetTimeSpan(new DateTime(2000, 1, 1, 0, 0, 0));
                }
            }
        }

        /// <summary>
        /// The hour and minute are used directly as indices, so the grids must list 0–23 and 0–59
        /// in order; 14:35 selects index 14 and index 35. Nothing is set while gridView1 is null.
        /// </summary>
        void SetTimeSpan(DateTime time)
        {
            if (this.gridView1 != null)
            {
                this.gridView1.SelectedIndex = time.Hour;
                this.gridView2.SelectedIndex = time.Minute;
            }
        }

        /// <summary>
        /// When given, values holds the month at index 0 and the year at index 1; null falls back
        /// to the month and year of the days view's current date.
        /// </summary>
        internal void ActiveControlMonth(int[] values)
        {
            this.currentState = DatePickerState.Month;
            this.ElledorDatePickerElledorDatesControl.Visibility = Visibility.Collapsed;
            this.ElledorDatePickerYearControl.Visibility = Visibility.Collapsed;
            this.ElledorDatePickerMonthControl.Visibility = Visibility.Visible;

            int month = 0;
            int year = 0;

            if (values == null)
            {
                DateTime dt = this.ElledorDatePickerElledorDatesControl.CurrentDateTimeInternal;
                month = dt.Month;
                year = dt.Year;
            }
            else
            {
                month = values[0];
                year = values[1];
            }

            this.ElledorDatePickerMonthControl.UpdateNewDate(month, year);
        }

        internal void ActiveControlYear()
        {
            this.ElledorDatePickerElledorDatesControl.Visibility = Visibility.Collapsed;
            this.ElledorDatePickerMonthControl.Visibility = Visibility.Collapsed;
            this.ElledorDatePickerYearControl.Visibility = Visibility.Visible;
            // The year view starts from the month view's currentYear rather than the days view's
            // date.
            this.ElledorDatePickerYearControl.UpdateNewDate(this.ElledorDatePickerMonthControl.currentYear);
        }

        /// <summary>
        /// Redisplays the view for currentState with no arguments, so the days view keeps its month
        /// and the month view starts from the days view's date.
        /// </summary>
        internal void CheckCurrentControl()
        {
            switch (this.currentState)
            {
                case DatePickerState.Days:
                    ActiveControlDays(null);
                    break;

                case DatePickerState.Month:
                    ActiveControlMonth(null);
                    break;

                case DatePickerState.Year:
                    ActiveControlYear();
                    break;

            }
        }

        void ElledorElledorElledorDatePickerElledorElledorElledorDatesControlHeaderChange(object sender, ElledorDatePickerHeaderChangeEventArgs e)
        {
            this.Header = e.Header;
        }

        void HoutMinuteGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ElledorDateTimeGridView gv = (ElledorDateTimeGridView)sender;
            // A cleared selection is reset to index 0, so OK never passes -1 as an hour or minute.
            if (gv.SelectedIndex == -1) gv.SelectedIndex = 0;
        }

        private void buttonHeader_Click(object sender, RoutedEventArgs e)
        {
            // Example: from Days (2) the state becomes Month (1). In Year (0) the click does
            // nothing.
            int newState = (int)this.currentState;

            if (newState > 0)
            {
                this.currentState = (DatePickerState)(--newState);
                CheckCurrentControl();
            }
        }

        /// <summary>
        /// One step forward is a month in the days view, a year in the month view, and twelve years
        /// in the year view, for example 2020 to 2032.
        /// </summary>
        private void buttonNext_Click(object sender, RoutedEventArgs e)
        {
            switch (this.currentState)
            {
                case DatePickerState.Days:
                    this.ElledorDatePickerElledorDatesControl.UpdateNewDate(this.ElledorDatePickerElledorDatesControl.CurrentDateTimeInternal.AddMonths(1));
                    break;

                case DatePickerState.Month:
                    this.ElledorDatePickerMonthControl.UpdateNewDate(this.ElledorDatePickerMonthControl.currentMonth, this.ElledorDatePickerMonthControl.currentYear + 1);
                    break;

                case DatePickerState.Year:
                    this.ElledorDatePickerYearControl.UpdateNewDate(this.ElledorDatePickerYearControl.currentYear + 12);
                    break;
            }
        }

        /// <summary>
        /// Mirrors buttonNext_Click, going back by the same step for each view.
        /// </summary>
        private void buttonBack_Click(object sender, RoutedEventArgs e)
        {
            switch (this.currentState)
            {
                case DatePickerState.Days:
                    this.ElledorDatePickerElledorDatesControl.UpdateNewDate(this.ElledorDatePickerElledorDatesControl.CurrentDateTimeInternal.AddMonths(-1));
                    break;

                case DatePickerState.Month:
                    this.ElledorDatePickerMonthControl.UpdateNewDate(this.ElledorDatePickerMonthControl.currentMonth, this.ElledorDatePickerMonthControl.currentYear - 1);
                    break;

                case DatePickerState.Year:
                    this.ElledorDatePickerYearControl.UpdateNewDate(this.ElledorDatePickerYearControl.currentYear - 12);
                    break;
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Without an owning picker there is nowhere to apply the value, so the click is
            // ignored.
            if (this.ElledorDatePicker == null) return;
            DateTime dt = this.ElledorDatePicker.CurrentlySelectedDate;
            // The date part comes from the owner's CurrentlySelectedDate, the hour and minute come
            // from the two grid indices, and seconds are always zero.
            this.ElledorDatePicker.ApplyNewDateTime(new DateTime(dt.Year, dt.Month, dt.Day, this.gridView1.SelectedIndex, this.gridView2.SelectedIndex, 0));
            this.ElledorDatePicker.HidePopup();
        }

        /// <summary>
        /// Closes the popup without applying a value.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.ElledorDatePicker != null)
                this.ElledorDatePicker.HidePopup();
        }
    }
}
