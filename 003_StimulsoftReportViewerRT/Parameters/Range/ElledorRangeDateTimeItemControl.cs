/*
 * Shows a date range parameter as two text boxes and returns their contents as a DateTimeRange.
 * The constructor first builds the controls, then collects preset ranges. It takes them from the
 * presenter's data-column table when the variable has an entry there, and otherwise from the
 * variable's dialog info. When any presets exist it adds a drop-down whose selection writes both
 * bounds into the boxes. Value parses the box text again on every read, so the boxes are the only
 * state kept between input and result.
 */
using System;
using System.Collections.Generic;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Range
{
    internal sealed class ElledorRangeDateTimeItemControl : UserControl, IElledorRangeItemControl
    {
        private ElledorTextBox dateTimeFrom;
        private ElledorTextBox dateTimeTo;
        private StackPanel panelContent;

        #region IElledorRangeItemControl
        public Object Value
        {
            get
            {
                // Parsing happens on each read, so Value reflects whatever the boxes hold at that
                // moment; the result for text that does not parse is up to ElledorDateTime.Parse.
                DateTime from = ElledorDateTime.Parse(dateTimeFrom.Text);
                DateTime to = ElledorDateTime.Parse(dateTimeTo.Text);

                return new DateTimeRange(from, to);
            }
        }

        public ElledorRequestFromUserType RequestFromUserType
        {
            get 
            {
                return ElledorRequestFromUserType.DateTimeRange;
            }
        }
        #endregion

        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            ElledorDialogInfoRange diRange = e.NewValue as ElledorDialogInfoRange;
            if (diRange == null)
                return;

            #region DateTime

            // The casts expect a preset with DateTime bounds, as the constructor builds them;
            // ToShortDateString keeps only the date, so a bound at 10:30 shows without its time.
            dateTimeFrom.Text = ((DateTime)diRange.From).ToShortDateString();
            dateTimeTo.Text = ((DateTime)diRange.To).ToShortDateString();

            #endregion
        }

        private void InitializeComponent()
        {
            this.Margin = new Thickness(0, 2, 0, 2);
            TextBlock textBlockFrom;
            TextBlock textBlockTo;
            this.panelContent = new StackPanel { Orientation = Orientation.Horizontal };
            {
                textBlockFrom = new TextBlock { Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"], Text = ElledorLocalization.Get("PropertyMain", "RangeFrom", true) };

                this.dateTimeFrom = new ElledorTextBox { Width = 200, Margin = new Thickness(4, 0, 4, 0) };

                textBlockTo = new TextBlock { Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"], Text = ElledorLocalization.Get("PropertyMain", "RangeTo", true) };

                this.dateTimeTo = new ElledorTextBox { Width = 200, Margin = new Thickness(4, 0, 0, 0) };

                panelContent.Children.Add(textBlockFrom);
                panelContent.Children.Add(dateTimeFrom);
                panelContent.Children.Add(textBlockTo);
                panelContent.Children.Add(dateTimeTo);

                this.Content = panelContent;
            }
        }

        public ElledorRangeDateTimeItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            // Must run first, because panelContent and both text boxes are created there and used
            // below.
            this.InitializeComponent();

            List<ElledorDialogInfoRange> rangeItemsList = new List<ElledorDialogInfoRange>();

            // Data-column values for this variable take priority; the dialog info items are used
            // only when no column entry exists under variable.Name.
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null &&
                viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                List<string[]> rangeItems = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (rangeItems != null)
                {
                    foreach (string[] rangeItem in rangeItems)
                    {
                        DateTime from;
                        // Each array holds the start at index 0, the preset's value at index 1 and
                        // the end at index 2, so it needs at least three elements; a bound that
                        // fails DateTime.TryParse falls back to the current time.
                        if (!DateTime.TryParse(rangeItem[0], out from)) from = DateTime.Now;

                        DateTime to;
                        if (!DateTime.TryParse(rangeItem[2], out to)) to = DateTime.Now;

                        var item = new ElledorDialogInfoRange(from, to, rangeItem[1]);
                        rangeItemsList.Add(item);
                    }
                }
            }
            else
            {
                List<ElledorDialogInfoItem> rangeItems = variable.DialogInfo.GetDialogInfoItems(typeof(DateTimeRange));
                foreach (ElledorDateTimeRangeDialogInfoItem rangeItem in rangeItems)
                {
                    var item = new ElledorDialogInfoRange(rangeItem.From, rangeItem.To, rangeItem.Value);
                    rangeItemsList.Add(item);
                }
            }

            // The drop-down button is added only when presets exist, and it goes after the To box
            // at the end of the panel.
            if (rangeItemsList.Count > 0)
            {
                ElledorParameterDropDownItem dropDownButtonItem = new ElledorParameterDropDownItem();
                panelContent.Children.Add(dropDownButtonItem.button);
                dropDownButtonItem.ListRanges = rangeItemsList;
                dropDownButtonItem.ItemChanged += new ElledorParameterInfoValueEventHandlers(DropDownButtonItemChanged);
            }
            if (!variable.DialogInfo.AllowUserValues)
            {
                // The boxes are disabled here rather than made read-only, but they are still
                // filled below and Value still reads them.
                this.dateTimeFrom.IsEnabled = false;
                this.dateTimeTo.IsEnabled = false;
            }
           
            // A current value that is a Range fills both boxes; choosing a preset later overwrites
            // them.
            var range = variable.ValueObject as Report.Range;
            if (range != null)
            {
                this.dateTimeFrom.Text = ((DateTime)range.FromObject).ToShortDateString();
                this.dateTimeTo.Text = ((DateTime)range.ToObject).ToShortDateString();
            }
        }
    }
}
