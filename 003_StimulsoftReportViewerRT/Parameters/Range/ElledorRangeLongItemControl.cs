/*
 * Edits an integer range report parameter as two numeric text boxes, From and To, and turns their
 * text back into a byte, short, int or long range object. The constructor builds the layout, then
 * collects preset ranges either from the presenter's data-column lists or from the variable's
 * dialog info. It adds a drop-down of those presets only when at least one exists. Picking a
 * preset fills both boxes through DropDownButtonItemChanged, and the variable's current value, if
 * it is a Range, fills them last. Value and RequestFromUserType both branch on the variable type
 * captured at construction, with long as the fallback.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report;
using Stimulsoft.Helper.RT.Helpers;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Range
{
    internal sealed class ElledorRangeLongItemControl : UserControl, IElledorRangeItemControl
    {
        #region Fields
        /// <summary>
        /// Variable type captured in the constructor; any type other than ByteRange, ShortRange or
        /// IntRange is treated as a long range.
        /// </summary>
        readonly Type type;
        private ElledorTextBox textBoxFrom;
        private ElledorTextBox textBoxTo;
        private StackPanel panelContent;
        #endregion

        #region IElledorParameterInfoValue
        public object Value
        {
            get
            {
                // Each branch parses both boxes with TryParse, which leaves 0 when the text is
                // empty, not a number or outside the type's bounds, so the text "300" under
                // ByteRange yields a From of 0 rather than an error.
                if (this.type == typeof(ByteRange))
                {
                    byte fromValue;
                    byte.TryParse(this.textBoxFrom.Text, out fromValue);

                    byte toValue;
                    byte.TryParse(this.textBoxTo.Text, out toValue);

                    return new ByteRange(fromValue, toValue);
                }

                if (this.type == typeof(ShortRange))
                {
                    short fromValue;
                    short.TryParse(this.textBoxFrom.Text, out fromValue);

                    short toValue;
                    short.TryParse(this.textBoxTo.Text, out toValue);

                    return new ShortRange(fromValue, toValue);
                }

                if (this.type == typeof(IntRange))
                {
                    int fromValue;
                    int.TryParse(this.textBoxFrom.Text, out fromValue);

                    int toValue;
                    int.TryParse(this.textBoxTo.Text, out toValue);

                    return new IntRange(fromValue, toValue);
                }

                // Fallback for every other type, including LongRange itself.
                var fromValue64 = 0L;
                long.TryParse(this.textBoxFrom.Text, out fromValue64);

                var toValue64 = 0L;
                long.TryParse(this.textBoxTo.Text, out toValue64);

                return new LongRange(fromValue64, toValue64);
            }
        }
        #endregion

        #region IElledorRangeItemControl
        public ElledorRequestFromUserType RequestFromUserType
        {
            get
            {
                if (this.type == typeof(ByteRange)) return ElledorRequestFromUserType.ByteRange;
                if (this.type == typeof(ShortRange)) return ElledorRequestFromUserType.ShortRange;
                return this.type == typeof(IntRange) ? ElledorRequestFromUserType.IntRange : ElledorRequestFromUserType.LongRange;
            }
        }
        #endregion

        /// <summary>
        /// Handles a preset pick: values that are not ElledorDialogInfoRange are ignored, otherwise
        /// the preset's bounds are written as text, so a later Value read parses them back.
        /// </summary>
        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            var rangeItem = e.NewValue as ElledorDialogInfoRange;
            if (rangeItem == null) return;

            this.textBoxFrom.Text = rangeItem.From.ToString();
            this.textBoxTo.Text = rangeItem.To.ToString();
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

            this.textBoxFrom = new ElledorTextBox
            {
                Margin = new Thickness(4, 0, 4, 0),
                Width = 200,
                InputScope = ElledorInputScopeHelpers.Number
            };

            var labelTo = new TextBlock
            {
                Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"],
                Text = ElledorLocalization.Get("PropertyMain", "RangeTo", true)
            };

            this.textBoxTo = new ElledorTextBox
            {
                Margin = new Thickness(4, 0, 0, 0),
                Width = 200,
                InputScope = ElledorInputScopeHelpers.Number
            };

            this.panelContent.Children.Add(labelFrom);
            this.panelContent.Children.Add(this.textBoxFrom);
            this.panelContent.Children.Add(labelTo);
            this.panelContent.Children.Add(this.textBoxTo);

            this.Content = this.panelContent;
        }

        public ElledorRangeLongItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            this.type = variable.Type;
            // Must run before everything below, since it creates the text boxes and panel that the
            // rest of the constructor fills.
            InitializeComponent();

            var rangeList = new List<ElledorDialogInfoRange>();

            // Data-column presets take priority: if the presenter holds an entry for this variable
            // name, dialog info is not consulted, even when the entry is not a List<string[]> and
            // so yields no presets.
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null &&
                viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                var listRanges = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (listRanges != null)
                {
                    // Each row holds From at index 0, To at index 2 and the item's third argument
                    // at index 1; bounds are parsed as long whatever the range type, with 0 for
                    // text that does not parse.
                    foreach (var array in listRanges)
                    {
                        long fromValue;
                        if (!long.TryParse(array[0], out fromValue)) fromValue = 0L;

                        long toValue;
                        if (!long.TryParse(array[2], out toValue)) toValue = 0L;

                        var range = new ElledorDialogInfoRange(fromValue, toValue, array[1]);
                        rangeList.Add(range);
                    }
                }
            }
            else
            {
                // Dialog info items are requested as LongRange items, and each one is cast to
                // ElledorLongRangeDialogInfoItem.
                var dialogInfoList = variable.DialogInfo.GetDialogInfoItems(typeof(LongRange));
                foreach (ElledorLongRangeDialogInfoItem dialogInfo in dialogInfoList)
                {
                    var range = new ElledorDialogInfoRange(
                        dialogInfo.From,
                        dialogInfo.To,
                        dialogInfo.Value);
                    rangeList.Add(range);
                }
            }

            // The drop-down button goes after the To box and is only added when there is at least
            // one preset.
            if (rangeList.Count > 0)
            {
                var dropDown = new ElledorParameterDropDownItem();
                panelContent.Children.Add(dropDown.button);
                dropDown.ListRanges = rangeList;
                dropDown.ItemChanged += new ElledorParameterInfoValueEventHandlers(DropDownButtonItemChanged);
            }

            // Read-only boxes still accept text from the drop-down and from the current value
            // below; only typing is blocked.
            if (!variable.DialogInfo.AllowUserValues)
            {
                this.textBoxFrom.IsReadOnly = true;
                this.textBoxTo.IsReadOnly = true;
            }

            // Runs last so the variable's current value, not a preset, is what the boxes show at
            // start; a non-Range value leaves them as created.
            var rangeValue = variable.ValueObject as Stimulsoft.Report.Range;
            if (rangeValue == null) return;
            
            this.textBoxFrom.Text = rangeValue.FromObject.ToString();
            this.textBoxTo.Text = rangeValue.ToObject.ToString();
        }
    }
}
