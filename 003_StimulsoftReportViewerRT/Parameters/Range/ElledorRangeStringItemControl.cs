/*
 * Edits a string range report parameter as two plain text boxes whose text is passed unchanged
 * into a StringRange. The constructor lays out the labels and boxes, then gathers preset ranges
 * from the presenter's data-column lists or else from the variable's dialog info. It adds a
 * drop-down only when presets exist. Choosing a preset copies its bounds into the boxes, and the
 * variable's current Range value, applied last, sets their starting text.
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
    internal sealed class ElledorRangeStringItemControl : UserControl, IElledorRangeItemControl
    {
        #region Fields
        private ElledorTextBox textBoxFrom;
        private ElledorTextBox textBoxTo;
        private StackPanel panelContent;
        #endregion

        #region IElledorParameterInfoValue
        public object Value
        {
            get 
            {
                // No parsing or validation happens here: empty boxes give empty strings, and
                // nothing checks how From compares with To.
                return new StringRange(
                    this.textBoxFrom.Text, 
                    this.textBoxTo.Text);
            }
        }
        #endregion

        #region IElledorRangeItemControl
        public ElledorRequestFromUserType RequestFromUserType
        {
            get 
            {
                return ElledorRequestFromUserType.StringRange;
            }
        }
        #endregion

        /// <summary>
        /// Ignores picks that are not ElledorDialogInfoRange; otherwise writes the preset bounds
        /// into the boxes as text via ToString.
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
                Width = 200
            };

            var labelTo = new TextBlock
            {
                Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"],
                Text = ElledorLocalization.Get("PropertyMain", "RangeTo", true)
            };

            this.textBoxTo = new ElledorTextBox
            {
                Margin = new Thickness(4, 0, 0, 0),
                Width = 200
            };

            this.panelContent.Children.Add(labelFrom);
            this.panelContent.Children.Add(this.textBoxFrom);
            this.panelContent.Children.Add(labelTo);
            this.panelContent.Children.Add(this.textBoxTo);

            this.Content = this.panelContent;
        }

        public ElledorRangeStringItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            // Creates the boxes and panel that every later step uses, so it must come first.
            InitializeComponent();

            var rangeList = new List<ElledorDialogInfoRange>();

            // An entry for this name in the presenter's data-column map suppresses dialog info
            // presets, even when the entry is not a List<string[]>.
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null &&
                viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                var listRanges = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (listRanges != null)
                {
                    foreach (var array in listRanges)
                    {
                        // Row layout is From at index 0, To at index 2 and the third constructor
                        // argument at index 1; the strings are used as they are.
                        var range = new ElledorDialogInfoRange(array[0], array[2], array[1]);
                        rangeList.Add(range);
                    }
                }
            }
            else
            {
                var dialogInfoList = variable.DialogInfo.GetDialogInfoItems(typeof(StringRange));
                foreach (ElledorStringRangeDialogInfoItem dialogInfo in dialogInfoList)
                {
                    var range = new ElledorDialogInfoRange(
                        dialogInfo.From,
                        dialogInfo.To,
                        dialogInfo.Value);
                    rangeList.Add(range);
                }
            }

            // No drop-down button is shown when no presets were found.
            if (rangeList.Count > 0)
            {
                var dropDown = new ElledorParameterDropDownItem();
                panelContent.Children.Add(dropDown.button);
                dropDown.ListRanges = rangeList;
                dropDown.ItemChanged += new ElledorParameterInfoValueEventHandlers(DropDownButtonItemChanged);
            }

            // Blocks typing only; presets and the current value below can still set the text.
            if (!variable.DialogInfo.AllowUserValues)
            {
                this.textBoxFrom.IsReadOnly = true;
                this.textBoxTo.IsReadOnly = true;
            }

            // Runs after the presets are wired so the starting text reflects the variable's
            // current value; other value types leave the boxes as created.
            var rangeValue = variable.ValueObject as Stimulsoft.Report.Range;
            if (rangeValue == null) return;

            this.textBoxFrom.Text = rangeValue.FromObject.ToString();
            this.textBoxTo.Text = rangeValue.ToObject.ToString();
        }
    }
}
