/*
 * Shows a GUID range parameter as two text boxes and returns their contents as a GuidRange. Each
 * box has a button that fills it with a newly generated GUID. The constructor collects preset
 * ranges from the presenter's data-column table or, when the variable has no entry there, from its
 * dialog info items. When any presets exist, a drop-down button is appended whose selection writes
 * both bounds into the boxes. Value converts the box text through ElledorGlobalHelper.StringToGuid
 * on each read.
 */
using System;
using System.Collections.Generic;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Helpers;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Range
{
    internal sealed class ElledorRangeGuidItemControl : UserControl, IElledorRangeItemControl
    {
        private ElledorTextBox textBoxFrom;
        private ElledorTextBox textBoxTo;
        private ElledorButton buttonNewGuidFrom;
        private ElledorButton buttonNewGuidTo;
        private StackPanel panelContent;

        #region IElledorRangeItemControl
        public Object Value
        {
            get
            {
                Guid from = ElledorGlobalHelper.StringToGuid(this.textBoxFrom.Text);
                Guid to = ElledorGlobalHelper.StringToGuid(this.textBoxTo.Text);

                return new GuidRange(from, to);
            }
        }

        public ElledorRequestFromUserType RequestFromUserType
        {
            get 
            {
                return ElledorRequestFromUserType.GuidRange;
            }
        }
        #endregion

        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            ElledorDialogInfoRange diRange = e.NewValue as ElledorDialogInfoRange;
            if (diRange == null)
                return;

            #region Guid

            // Bounds are written with ToString, so a Guid preset appears in its standard
            // hyphenated form.
            textBoxFrom.Text = diRange.From.ToString();
            textBoxTo.Text = diRange.To.ToString();

            #endregion
        }

        /// <summary>
        /// Replaces the From box's text with a new random GUID; the To button does the same for its
        /// own box.
        /// </summary>
        private void ButtonNewGuidFromClick(object sender, RoutedEventArgs e)
        {
            this.textBoxFrom.Text = Guid.NewGuid().ToString();
        }
        
        private void ButtonNewGuidToClick(object sender, RoutedEventArgs e)
        {
            this.textBoxTo.Text = Guid.NewGuid().ToString();
        }

        private void InitializeComponent()
        {
            this.Margin = new Thickness(0, 2, 0, 2);
            TextBlock textBlockFrom;
            TextBlock textBlockTo;
            this.panelContent = new StackPanel { Orientation = Orientation.Horizontal };
            {
                textBlockFrom = new TextBlock { Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"], Text = ElledorLocalization.Get("PropertyMain", "RangeFrom", true) };

                this.textBoxFrom = new ElledorTextBox { Margin = new Thickness(4, 0, 2, 0), Width = 200 };

                this.buttonNewGuidFrom = new ElledorButton { Width = 32, Content = "..." };
                this.buttonNewGuidFrom.Click += ButtonNewGuidFromClick;

                textBlockTo = new TextBlock { Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"], Text = ElledorLocalization.Get("PropertyMain", "RangeTo", true) };

                this.textBoxTo = new ElledorTextBox { Margin = new Thickness(4, 0, 0, 0), Width = 200 };

                this.buttonNewGuidTo = new ElledorButton { Width = 32, Margin = new Thickness(2, 0, 3, 0), Content = "..." };
                this.buttonNewGuidTo.Click += ButtonNewGuidToClick;

                panelContent.Children.Add(textBlockFrom);
                panelContent.Children.Add(textBoxFrom);
                panelContent.Children.Add(buttonNewGuidFrom);
                panelContent.Children.Add(textBlockTo);
                panelContent.Children.Add(textBoxTo);
                panelContent.Children.Add(buttonNewGuidTo);

                this.Content = panelContent;
            }
        }

        public ElledorRangeGuidItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            // Must run first, because panelContent, the text boxes and the generate buttons are
            // created there.
            this.InitializeComponent();

            List<ElledorDialogInfoRange> rangeItemsList = new List<ElledorDialogInfoRange>();

            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null &&
                viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                List<string[]> rangeItems = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (rangeItems != null)
                {
                    foreach (string[] rangeItem in rangeItems)
                    {
                        // The Guid(string) constructor throws for text that is not a GUID, so
                        // there is no fallback value; index 0 is the start, index 1 the preset's
                        // value and index 2 the end.
                        var from = new Guid(rangeItem[0]);
                        var to = new Guid(rangeItem[2]);

                        ElledorDialogInfoRange item = new ElledorDialogInfoRange(from, to, rangeItem[1]);

                        rangeItemsList.Add(item);
                    }
                }
            }
            else
            {
                List<ElledorDialogInfoItem> rangeItems = variable.DialogInfo.GetDialogInfoItems(typeof(GuidRange));
                // The foreach casts each item to ElledorGuidRangeDialogInfoItem, so an item of
                // another class throws InvalidCastException.
                foreach (ElledorGuidRangeDialogInfoItem rangeItem in rangeItems)
                {
                    ElledorDialogInfoRange item = new ElledorDialogInfoRange(rangeItem.From, rangeItem.To, rangeItem.Value);
                    rangeItemsList.Add(item);
                }
            }

            if (rangeItemsList.Count > 0)
            {
                ElledorParameterDropDownItem dropDownButtonItem = new ElledorParameterDropDownItem();
                // The drop-down button goes after the second generate button, at the end of the
                // panel.
                panelContent.Children.Add(dropDownButtonItem.button);

                dropDownButtonItem.ListRanges = rangeItemsList;
                dropDownButtonItem.ItemChanged += new ElledorParameterInfoValueEventHandlers(DropDownButtonItemChanged);
            }

            if (!variable.DialogInfo.AllowUserValues)
            {
                this.textBoxFrom.IsReadOnly = true;
                this.textBoxTo.IsReadOnly = true;

                // The generate buttons are hidden as well, since their click handlers set the text
                // even when the boxes are read-only.
                this.buttonNewGuidFrom.Visibility = Visibility.Collapsed;
                this.buttonNewGuidTo.Visibility = Visibility.Collapsed;
            }

            // Only a value that is a Range fills the boxes; otherwise they start empty until a
            // preset or a generate button supplies text.
            var range = variable.ValueObject as Report.Range;
            if (range != null)
            {
                this.textBoxFrom.Text = range.FromObject.ToString();
                this.textBoxTo.Text = range.ToObject.ToString();
            }
        }
    }
}
