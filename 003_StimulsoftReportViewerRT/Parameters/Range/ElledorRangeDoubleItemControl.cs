/*
 * Shows a numeric range parameter as two number-scoped text boxes and turns them back into a
 * DoubleRange, FloatRange or DecimalRange according to the variable type stored at construction.
 * The constructor gathers preset ranges, either from the presenter's data-column table or from the
 * variable's dialog info. When any exist it adds a drop-down of them, and it then loads the
 * variable's current range into the boxes. Choosing a preset writes its bounds into the boxes, and
 * Value parses the boxes again on each read. Value and RequestFromUserType branch the same way on
 * the stored type.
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

namespace Stimulsoft.Report.Viewer.RT.Parameters.Range
{
    internal sealed class ElledorRangeDoubleItemControl : UserControl, IElledorRangeItemControl
    {
        private ElledorTextBox textBoxFrom;
        private ElledorTextBox textBoxTo;
        private StackPanel panelContent;

        #region IElledorRangeItemControl
        public Object Value
        {
            get
            {
                Report.Range range;

                // Any type other than DoubleRange or FloatRange falls to the last branch and
                // yields a DecimalRange.
                if (type == typeof(DoubleRange))
                {
                    double from;
                    // The TryParse result is ignored, so a failed parse leaves 0: boxes holding
                    // "abc" and "5" give a range from 0 to 5.
                    double.TryParse(this.textBoxFrom.Text, out from);
                    double to;
                    double.TryParse(this.textBoxTo.Text, out to);

                    range = new DoubleRange(from, to);
                }
                else if (type == typeof(FloatRange))
                {
                    float from;
                    float.TryParse(this.textBoxFrom.Text, out from);
                    float to;
                    float.TryParse(this.textBoxTo.Text, out to);

                    range = new FloatRange(from, to);
                }
                else
                {
                    decimal from;
                    decimal.TryParse(this.textBoxFrom.Text, out from);
                    decimal to;
                    decimal.TryParse(this.textBoxTo.Text, out to);

                    range = new DecimalRange(from, to);
                }

                return range;
            }
        }

        public ElledorRequestFromUserType RequestFromUserType
        {
            get 
            {
                // Keeps the same branching as Value, so the reported request type matches the kind
                // of range object Value returns.
                if (type == typeof(DoubleRange))
                    return ElledorRequestFromUserType.DoubleRange;
                else if (type == typeof(FloatRange))
                    return ElledorRequestFromUserType.FloatRange;
                else
                    return ElledorRequestFromUserType.DecimalRange;                
            }
        }
        #endregion

        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            ElledorDialogInfoRange diRange = e.NewValue as ElledorDialogInfoRange;
            if (diRange == null)
                return;

            #region Double, Float, Decimal

            // Bounds are formatted with the current culture, and the TryParse calls in Value also
            // read with the current culture, so a preset of 2.5 parses back to the same number.
            textBoxFrom.Text = diRange.From.ToString();
            textBoxTo.Text = diRange.To.ToString();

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

                this.textBoxFrom = new ElledorTextBox { Width = 200, Margin = new Thickness(4, 0, 4, 0), InputScope = ElledorInputScopeHelpers.Number };

                textBlockTo = new TextBlock { Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"], Text = ElledorLocalization.Get("PropertyMain", "RangeTo", true) };

                this.textBoxTo = new ElledorTextBox { Width = 200, Margin = new Thickness(4, 0, 0, 0), InputScope = ElledorInputScopeHelpers.Number };

                panelContent.Children.Add(textBlockFrom);
                panelContent.Children.Add(textBoxFrom);
                panelContent.Children.Add(textBlockTo);
                panelContent.Children.Add(textBoxTo);

                this.Content = panelContent;
            }
        }

        /// <summary>
        /// Assigned first in the constructor and never changed afterwards; Value and
        /// RequestFromUserType decide their result from it.
        /// </summary>
        private readonly Type type;
        public ElledorRangeDoubleItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            this.type = variable.Type;
            this.InitializeComponent();

            // Float variables are not singled out here: they take the double path when presets are
            // built, while Value still returns a FloatRange for them.
            bool isDecimal = variable.Type == typeof(DecimalRange);

            #region Range

            List<ElledorDialogInfoRange> rangeItemsList = new List<ElledorDialogInfoRange>();
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null &&
                viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                List<string[]> rangeItems = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (rangeItems != null)
                {
                    foreach (string[] rangeItem in rangeItems)
                    {
                        ElledorDialogInfoRange item = new ElledorDialogInfoRange();

                        #region Double, Float, Decimal
                        if (isDecimal)
                        {
                            decimal from;
                            // Element 0 is the start, element 1 the preset's value and element 2
                            // the end, so each array needs at least three elements; a bound that
                            // does not parse becomes 0.
                            if (!decimal.TryParse(rangeItem[0], out from)) from = new decimal(0);

                            decimal to;
                            if (!decimal.TryParse(rangeItem[2], out to)) to = new decimal(0);

                            item.From = from;
                            item.To = to;
                        }
                        else
                        {
                            double from;
                            if (!double.TryParse(rangeItem[0], out from)) from = 0;

                            double to;
                            if (!double.TryParse(rangeItem[2], out to)) to = 0;

                            item.From = from;
                            item.To = to;
                        }
                        #endregion

                        item.Value = rangeItem[1];

                        rangeItemsList.Add(item);
                    }
                }                
            }
            else
            {
                // Dialog info items are requested only as DecimalRange or DoubleRange, and the
                // casts below expect items of the matching dialog info item class.
                List<ElledorDialogInfoItem> rangeItems = variable.DialogInfo.GetDialogInfoItems(isDecimal ? typeof(DecimalRange) : typeof(DoubleRange));
                for (int index = 0; index < rangeItems.Count; index++)
                {
                    ElledorDialogInfoRange item;

                    #region Decimal, Double, Float
                    if (isDecimal)
                    {
                        ElledorDecimalRangeDialogInfoItem rangeItem = (ElledorDecimalRangeDialogInfoItem)rangeItems[index];
                        item = new ElledorDialogInfoRange(rangeItem.From, rangeItem.To, rangeItem.Value);
                    }
                    else
                    {
                        ElledorDoubleRangeDialogInfoItem rangeItem = (ElledorDoubleRangeDialogInfoItem)rangeItems[index];                        
                        item = new ElledorDialogInfoRange(rangeItem.From, rangeItem.To, rangeItem.Value);
                    }
                    #endregion

                    rangeItemsList.Add(item);                    
                }
            }

            // A drop-down is added only when at least one preset was found; its selection reaches
            // the boxes through DropDownButtonItemChanged.
            if (rangeItemsList.Count > 0)
            {
                ElledorParameterDropDownItem dropDownButtonItem = new ElledorParameterDropDownItem();
                panelContent.Children.Add(dropDownButtonItem.button);
                dropDownButtonItem.ListRanges = rangeItemsList;
                dropDownButtonItem.ItemChanged += new ElledorParameterInfoValueEventHandlers(DropDownButtonItemChanged);
            }
            #endregion
            
            if (!variable.DialogInfo.AllowUserValues)
            {
                // The boxes are made read-only rather than disabled, and the current value below
                // is still written into them.
                this.textBoxFrom.IsReadOnly = true;
                this.textBoxTo.IsReadOnly = true;
            }

            var range = variable.ValueObject as Report.Range;
            if (range != null)
            {
                // FromObject and ToObject are written with plain ToString, so a bound of 12.5
                // shows as 12.5 in the current culture's format.
                this.textBoxFrom.Text = range.FromObject.ToString();
                this.textBoxTo.Text = range.ToObject.ToString();
            }
        }
    }
}
