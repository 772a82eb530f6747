/*
 * Shows the selected date as the button's content and, when pressed, opens a templated popup that
 * holds an ElledorDatePickerControl. The format string is derived from DateTimeFormat, which the
 * constructor sets to Date, so the format in force when a date is assigned decides its text.
 * OnApplyTemplate finds the popup and the inner control and gives the inner control a
 * back-reference to this button. Pressing toggles the popup and, on opening, pushes the current
 * date and format into the inner control. A choice comes back through ApplyNewDateTime, which
 * raises DateChanged, or through CurrentlySelectedDate followed by HidePopup.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.Foundation;
using Stimulsoft.Controls.RT.Helpers;

namespace Stimulsoft.Controls.RT.Controls
{
    public sealed class ElledorDatePicker : ButtonBase
    {
        private Popup popupWindow;
        internal ElledorDatePickerControl ElledorDatePickerControl;

        public ElledorDatePicker()
        {
            this.DefaultStyleKey = typeof(ElledorDatePicker);
            this.DateTimeFormat = ElledorDateTimeFormat.Date;
            // Keeps the visual state in step when the control is enabled or disabled.
            this.IsEnabledChanged += this.DatePickerXF_IsEnabledChanged;
        }

        private string dateFormat;
        ElledorDateTimeFormat dateTimeFormat;
        public ElledorDateTimeFormat DateTimeFormat
        {
            get
            {
                return dateTimeFormat;
            }
            set
            {
                // Only dateFormat changes here; Content keeps its old text until a date is next
                // assigned, the template is applied or ApplyNewDateTime runs.
                dateTimeFormat = value;
                switch (value)
                {
                    case ElledorDateTimeFormat.DateTime:
                        this.dateFormat = "MMMM d, yyyy HH:mm";
                        break;

                    case ElledorDateTimeFormat.Date:
                        this.dateFormat = "MMMM d, yyyy";
                        break;

                    case ElledorDateTimeFormat.Time:
                        this.dateFormat = "HH:mm";
                        break;

                    default:
                        this.dateFormat = "hh:mm";
                        break;
                }
            }
        }

        DateTime currentlySelectedDate;

        /// <summary>
        /// Setting the date reformats Content with dateFormat but raises no DateChanged; in this
        /// class only ApplyNewDateTime raises that event.
        /// </summary>
        public DateTime CurrentlySelectedDate
        {
            get
            {
                return this.currentlySelectedDate;
            }
            set
            {
                this.currentlySelectedDate = value;
                this.Content = this.currentlySelectedDate.ToString(dateFormat);
            }
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.popupWindow = this.GetTemplateChild("popupWindow") as Popup;
            this.ElledorDatePickerControl = this.GetTemplateChild("datePickerControl") as ElledorDatePickerControl;
            // Content is written here only when the inner control exists in the template.
            if (ElledorDatePickerControl != null)
            {
                this.ElledorDatePickerControl.ElledorDatePicker = this;
                this.Content = this.currentlySelectedDate.ToString(dateFormat);
            }
            this.ChangeVisualState();
        }

        protected override void OnPointerPressed(PointerRoutedEventArgs e)
        {
            base.OnPointerPressed(e);
            if (this.popupWindow != null)
            {
                if (this.popupWindow.IsOpen)
                {
                    this.popupWindow.IsOpen = false;
                }
                else
                {
                    // The popup moves up when the button's top plus 452 would pass the window
                    // height: with rc.Y 500, rc.Bottom 530 and a window 800 high, 952 exceeds 800
                    // and VerticalOffset becomes 800 - 982 = -182; otherwise VerticalOffset is 33.
                    Rect rc = ElledorGlobalHelper.GetElementRect(this);
                    double maxHeight = rc.Y + 452;

                    if (maxHeight > Window.Current.Bounds.Height)
                        popupWindow.VerticalOffset = Window.Current.Bounds.Height - (rc.Bottom + 452);
                    else
                        popupWindow.VerticalOffset = 33;

                    // Likewise, HorizontalOffset becomes rc.Width - 400 when the button's left
                    // edge plus 370 passes the window width, and -30 otherwise.
                    double maxWidth = rc.Left + 370;
                    if (maxWidth > Window.Current.Bounds.Width)
                        popupWindow.HorizontalOffset = rc.Width - 400;
                    else
                        popupWindow.HorizontalOffset = -30;

                    this.popupWindow.IsOpen = true;
                    // Runs after opening, so the inner control shows the days page for the current
                    // date and sets its date and time tabs for the format.
                    this.ElledorDatePickerControl.ActiveControlDays(this.currentlySelectedDate, this.dateTimeFormat);
                }
            }
            this.ChangeVisualState();
        }

        protected override void OnPointerEntered(PointerRoutedEventArgs e)
        {
            base.OnPointerEntered(e);
            this.ChangeVisualState();
        }

        protected override void OnPointerExited(PointerRoutedEventArgs e)
        {
            base.OnPointerExited(e);
            this.ChangeVisualState();
        }

        private void DatePickerXF_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ChangeVisualState();
        }

        internal void ApplyNewDateTime(DateTime newDT)
        {
            // In DateTime mode the hour and minute come from the two grids' selected indices;
            // SetTimeSpan sets these indices to the hour and minute, and the selection handler
            // stops them from staying at -1.
            if (dateTimeFormat == ElledorDateTimeFormat.DateTime) 
                newDT = new DateTime(newDT.Year, newDT.Month, newDT.Day, this.ElledorDatePickerControl.gridView1.SelectedIndex, this.ElledorDatePickerControl.gridView2.SelectedIndex, 0);
            this.currentlySelectedDate = newDT;
            this.InvokeDateChanged(newDT);
            this.Content = this.currentlySelectedDate.ToString(dateFormat);
        }

        private void ChangeVisualState()
        {
            string state = null;
            if (this.IsEnabled)
            {
                // PointerOver is tested first, so a press while the pointer is still over the
                // button reports PointerOver rather than Pressed.
                if (this.IsPointerOver) state = "PointerOver";
                else if (this.IsPressed) state = "Pressed";
                else state = "Normal";
            }
            else
            {
                state = "Disabled";
            }
            VisualStateManager.GoToState(this, state, true);
        }

        internal void HidePopup()
        {
            if (this.popupWindow != null)
                this.popupWindow.IsOpen = false;
        }

        /// <summary>
        /// Raised only from ApplyNewDateTime, carrying the new value.
        /// </summary>
        public event ElledorDateChangedEventHandler DateChanged;

        private void InvokeDateChanged(DateTime dt)
        {
            if (this.DateChanged != null) this.DateChanged(this, new ElledorDateChangedEventArgs(dt));
        }
    }
}
