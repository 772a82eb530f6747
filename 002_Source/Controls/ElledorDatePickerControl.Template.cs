/*
 * Connects the picker's named template parts once the template is applied. It hands one shared
 * picker reference to the day, month and year pages and routes all three header changes to one
 * handler. It fills the hour and minute lists with two-digit strings and hooks the buttons, then
 * shows the pending date and format.
 */
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Stimulsoft.Controls.RT.Controls
{
    [TemplatePart(Name = "daysControl", Type = typeof(ElledorDatePickerDaysControl))]
    [TemplatePart(Name = "monthControl", Type = typeof(ElledorDatePickerMonthControl))]
    [TemplatePart(Name = "yearControl", Type = typeof(ElledorDatePickerYearControl))]
    [TemplatePart(Name = "panelPages", Type = typeof(StackPanel))]
    [TemplatePart(Name = "buttonDate", Type = typeof(RadioButton))]
    [TemplatePart(Name = "buttonTime", Type = typeof(RadioButton))]
    [TemplatePart(Name = "pageDate", Type = typeof(Grid))]
    [TemplatePart(Name = "pageTime", Type = typeof(Grid))]
    [TemplatePart(Name = "gridView1", Type = typeof(ElledorDateTimeGridView))]
    [TemplatePart(Name = "gridView2", Type = typeof(ElledorDateTimeGridView))]
    [TemplatePart(Name = "buttonHeader", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "buttonBack", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "buttonNext", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "buttonOK", Type = typeof(Button))]
    [TemplatePart(Name = "buttonCancel", Type = typeof(ButtonBase))]
    internal sealed partial class ElledorDatePickerControl
    {
        #region Methods
        /// <summary>
        /// Takes the parts of the template: the days, months and years pages, the hours and minutes lists, and the
        /// buttons; then shows the date asked for before the template was applied.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            // The base call runs before any lookups so the template is in place when parts are
            // fetched by name.
            base.OnApplyTemplate();

            // Each part is fetched by a name from the TemplatePart attributes above. The explicit
            // cast throws InvalidCastException if the template gives that name to an element of
            // another type.
            this.ElledorDatePickerElledorDatesControl = (ElledorDatePickerDaysControl)GetTemplateChild("daysControl");
            this.ElledorDatePickerMonthControl = (ElledorDatePickerMonthControl)GetTemplateChild("monthControl");
            this.ElledorDatePickerYearControl = (ElledorDatePickerYearControl)GetTemplateChild("yearControl");
            this.panelPages = (StackPanel)GetTemplateChild("panelPages");
            this.buttonDate = (RadioButton)GetTemplateChild("buttonDate");
            this.buttonTime = (RadioButton)GetTemplateChild("buttonTime");
            this.pageDate = (Grid)GetTemplateChild("pageDate");
            this.pageTime = (Grid)GetTemplateChild("pageTime");
            // gridView1 holds the hours and gridView2 the minutes, as the item sources filled
            // below show.
            this.gridView1 = (ElledorDateTimeGridView)GetTemplateChild("gridView1");
            this.gridView2 = (ElledorDateTimeGridView)GetTemplateChild("gridView2");
            this.buttonOK = (Button)GetTemplateChild("buttonOK");

            // All three pages get the same picker reference, so whichever page is shown acts on
            // one owner.
            this.ElledorDatePickerElledorDatesControl.ElledorDatePicker = this.ElledorDatePicker;
            this.ElledorDatePickerMonthControl.ElledorDatePicker = this.ElledorDatePicker;
            this.ElledorDatePickerYearControl.ElledorDatePicker = this.ElledorDatePicker;

            // One handler serves every page, so the header reacts the same way to days, months or
            // years.
            this.ElledorDatePickerElledorDatesControl.HeaderChange += this.ElledorElledorElledorDatePickerElledorElledorElledorDatesControlHeaderChange;
            this.ElledorDatePickerMonthControl.HeaderChange += this.ElledorElledorElledorDatePickerElledorElledorElledorDatesControlHeaderChange;
            this.ElledorDatePickerYearControl.HeaderChange += this.ElledorElledorElledorDatePickerElledorElledorElledorDatesControlHeaderChange;

            // The items are strings, not numbers. Range(0, 24) yields 0 to 23, and "00" pads them,
            // so 7 becomes "07" and the list runs "00" to "23".
            this.gridView1.ItemsSource = Enumerable.Range(0, 24).Select(hour => hour.ToString("00")).ToList();
            // Range(0, 60) gives the 60 minute strings "00" to "59".
            this.gridView2.ItemsSource = Enumerable.Range(0, 60).Select(minute => minute.ToString("00")).ToList();
            this.gridView1.SelectionChanged += this.HoutMinuteGridView_SelectionChanged;
            this.gridView2.SelectionChanged += this.HoutMinuteGridView_SelectionChanged;

            // The radio buttons use Checked, so their handlers run when a page button becomes
            // checked.
            this.buttonDate.Checked += this.buttonDate_Click;
            this.buttonTime.Checked += this.buttonTime_Click;
            // Only buttonOK is kept in a field. The header, back, next and cancel buttons are only
            // subscribed to here.
            this.buttonOK.Click += this.buttonOK_Click;
            ((ButtonBase)GetTemplateChild("buttonHeader")).Click += this.buttonHeader_Click;
            ((ButtonBase)GetTemplateChild("buttonBack")).Click += this.buttonBack_Click;
            ((ButtonBase)GetTemplateChild("buttonNext")).Click += this.buttonNext_Click;
            ((ButtonBase)GetTemplateChild("buttonCancel")).Click += this.buttonCancel_Click;

            // This runs last because it depends on every part and handler being set.
            this.ActiveControlDays(this.activeteDateTime, this._activateElledorDateTimeFormat);
        }
        #endregion
    }
}
