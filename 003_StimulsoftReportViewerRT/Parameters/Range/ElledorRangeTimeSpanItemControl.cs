/*
 * Edits a time-span range report parameter as two text boxes that are parsed with
 * TimeSpan.TryParse into a TimeSpanRange. The constructor lays out the controls, then gathers
 * preset ranges from the presenter's data-column lists or else from the variable's dialog info. It
 * adds a drop-down only when presets exist. Presets and the variable's current value are written
 * into the boxes with TimeSpan.ToString, the same text form that Value parses back. Disallowing
 * user values disables the boxes instead of making them read-only.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Range
{
    internal sealed class ElledorRangeTimeSpanItemControl : UserControl, IElledorRangeItemControl
    {
        #region Fields
        private ElledorTextBox timeFrom;
        private ElledorTextBox timeTo;
        private StackPanel panelContent;
        #endregion

        #region IElledorParameterInfoValue
        public object Value
        {
            get
            {
                var fromValue = TimeSpan.MinValue;
                var toValue = TimeSpan.MaxValue;

                // TryParse sets its out value to TimeSpan.Zero when the text does not parse, so an
                // empty or malformed box yields zero; for example "01:30:00" gives 1 h 30 min and
                // "abc" gives 0.
                TimeSpan.TryParse(this.timeFrom.Text, out fromValue);
                TimeSpan.TryParse(this.timeTo.Text, out toValue);

                return new TimeSpanRange(fromValue, toValue);
            }
        }
        #endregion

        #region IElledorRangeItemControl
        public ElledorRequestFromUserType RequestFromUserType
        {
            get
            {
                return ElledorRequestFromUserType.TimeSpanRange;
            }
        }
        #endregion

        /// <summary>
        /// Ignores picks that are not ElledorDialogInfoRange; the bounds are unboxed as TimeSpan,
        /// so preset bounds must be TimeSpan values.
        /// </summary>
        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            var rangeItem = e.NewValue as ElledorDialogInfoRange;
            if (rangeItem == null) return;

            this.timeFrom.Text = ((TimeSpan)rangeItem.From).ToString();
            this.timeTo.Text = ((TimeSpan)rangeItem.To).ToString();
        }

        private void InitializeComponent()
        {
            this.Margin = new Thickness(0, 2, 0, 2);

            this.panelContent = new StackPanel
            {
                Orientation = Orientation.Horizontal
            };

            var labelFrom = new TextBlock
            {
                Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"],
                Text = ElledorLocalization.Get("PropertyMain", "RangeFrom", true)
            };

            this.timeFrom = new ElledorTextBox
            {
                Width = 200,
                Margin = new Thickness(4, 0, 4, 0)
            };

            var labelTo = new TextBlock
            {
                Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"],
                Text = ElledorLocalization.Get("PropertyMain", "RangeTo", true)
            };

            this.timeTo = new ElledorTextBox
            {
                Width = 200,
                Margin = new Thickness(4, 0, 3, 0)
            };

            this.panelContent.Children.Add(labelFrom);
            this.panelContent.Children.Add(this.timeFrom);
            this.panelContent.Children.Add(labelTo);
            this.panelContent.Children.Add(this.timeTo);

            this.Content = this.panelContent;
        }

        public ElledorRangeTimeSpanItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            // Must run first, because it creates the boxes and panel used below.
            InitializeComponent();

            var ranges = new List<ElledorDialogInfoRange>();

            // A data-column entry for this name takes priority and suppresses dialog info presets,
            // even if it is not a List<string[]>.
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null &&
                viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                var listRanges = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (listRanges != null)
                {
                    // Rows hold From at index 0, To at index 2 and the third constructor argument
                    // at index 1; unparsable bounds become TimeSpan.Zero, so a row with an empty
                    // From gives a preset starting at 00:00:00.
                    foreach (var array in listRanges)
                    {
                        TimeSpan fromValue;
                        if (!TimeSpan.TryParse(array[0], out fromValue)) fromValue = TimeSpan.Zero;

                        TimeSpan toValue;
                        if (!TimeSpan.TryParse(array[2], out toValue)) toValue = TimeSpan.Zero;

                        var range = new ElledorDialogInfoRange(fromValue, toValue, array[1]);
                        ranges.Add(range);
                    }
                }
            }
            else
            {
                var dialogInfoList = variable.DialogInfo.GetDialogInfoItems(typeof(TimeSpanRange));
                foreach (ElledorTimeSpanRangeDialogInfoItem dialogInfo in dialogInfoList)
                {
                    var range = new ElledorDialogInfoRange(
                        dialogInfo.From,
                        dialogInfo.To,
                        dialogInfo.Value);

                    ranges.Add(range);
                }
            }

            // The drop-down button is appended after the To box, and only when presets exist.
            if (ranges.Count > 0)
            {
                var dropDown = new ElledorParameterDropDownItem();
                this.panelContent.Children.Add(dropDown.button);
                dropDown.ListRanges = ranges;
                dropDown.ItemChanged += new ElledorParameterInfoValueEventHandlers(this.DropDownButtonItemChanged);
            }

            // With IsEnabled false the user cannot interact with the boxes at all, but text set
            // from code below still applies.
            if (!variable.DialogInfo.AllowUserValues)
            {
                this.timeFrom.IsEnabled = false;
                this.timeTo.IsEnabled = false;
            }

            // Applied last so the current value sets the starting text; the bounds are unboxed as
            // TimeSpan, and a non-Range value leaves the boxes as created.
            var rangeValue = variable.ValueObject as Stimulsoft.Report.Range;

            if (rangeValue != null)
            {
                this.timeFrom.Text = ((TimeSpan)rangeValue.FromObject).ToString();
                this.timeTo.Text = ((TimeSpan)rangeValue.ToObject).ToString();
            }
        }
    }
}
