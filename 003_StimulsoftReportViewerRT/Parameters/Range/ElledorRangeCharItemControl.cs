/*
 * Builds the editor for a character range parameter: two one-character boxes for the bounds, with
 * localized From and To labels. Preset ranges come from the viewer presenter's column data for the
 * variable or, failing that, from the variable's dialog info. They feed an optional drop-down
 * whose selection overwrites both boxes. Value packs the boxes into a CharRange on each read.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Dictionary;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Range
{
    internal sealed class ElledorRangeCharItemControl : Windows.UI.Xaml.Controls.UserControl, IElledorRangeItemControl
    {
        #region IElledorRangeItemControl

        public object Value
        {
            get
            {
                // An empty box becomes a space; otherwise only the first character counts, so text
                // "ab" set in code still gives 'a'.
                return new CharRange(
                    this.textBoxFrom.Text.Length == 0 ? ' ' : this.textBoxFrom.Text.ToCharArray()[0],
                    this.textBoxTo.Text.Length == 0 ? ' ' : this.textBoxTo.Text.ToCharArray()[0]);
            }
        }

        public ElledorRequestFromUserType RequestFromUserType
        {
            get
            {
                return ElledorRequestFromUserType.RangeChar;
            }
        }

        #endregion

        #region Properties

        private ElledorTextBox textBoxFrom = null;
        private ElledorTextBox textBoxTo = null;
        private Windows.UI.Xaml.Controls.StackPanel panelContent = null;

        #endregion

        #region Methods.Events

        /// <summary>
        /// Raised by the preset drop-down; values that are not ranges are ignored.
        /// </summary>
        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            var newValue = e.NewValue as ElledorDialogInfoRange;
            if (newValue == null) return;

            this.textBoxFrom.Text = newValue.From.ToString();
            this.textBoxTo.Text = newValue.To.ToString();
        }
        
        #endregion

        #region Methods

        private void InitializeComponent()
        {
            Margin = new Windows.UI.Xaml.Thickness(0, 2, 0, 2);

            this.panelContent = new Windows.UI.Xaml.Controls.StackPanel()
            {
                Orientation = Windows.UI.Xaml.Controls.Orientation.Horizontal
            };
            
            var textBlockFrom = new Windows.UI.Xaml.Controls.TextBlock()
            {
                Style = (Windows.UI.Xaml.Style)Windows.UI.Xaml.Application.Current.Resources["ElledorGlobalLabelStyle"],
                Text = ElledorLocalization.Get("PropertyMain", "RangeFrom")
            };

            this.textBoxFrom = new ElledorTextBox()
            {
                Width = 200,
                MaxLength = 1,
                Margin = new Thickness(4, 0, 4, 0)
            };

            var textBlockTo = new Windows.UI.Xaml.Controls.TextBlock()
            {
                Style = (Windows.UI.Xaml.Style)Windows.UI.Xaml.Application.Current.Resources["ElledorGlobalLabelStyle"],
                Text = ElledorLocalization.Get("PropertyMain", "RangeTo")
            };

            this.textBoxTo = new ElledorTextBox()
            {
                Width = 200,
                MaxLength = 1,
                Margin = new Thickness(4, 0, 0, 0)
            };

            panelContent.Children.Add(textBlockFrom);
            panelContent.Children.Add(this.textBoxFrom);
            panelContent.Children.Add(textBlockTo);
            panelContent.Children.Add(this.textBoxTo);

            this.Content = panelContent;
        }

        #endregion

        public ElledorRangeCharItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            InitializeComponent();

            var listRanges = new List<ElledorDialogInfoRange>();

            // Presenter data wins whenever it has an entry for this name, even if that entry is
            // not a list of string arrays, in which case no presets are built.
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null && 
                viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                var data = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;

                if (data != null)
                {
                    // Indices 0 and 2 of each row are the bounds; index 1 is passed through as the
                    // third constructor argument.
                    foreach (string[] str in data)
                    {
                        char valueFrom, valueTo;
                        // char.TryParse needs exactly one character, so "" or "ab" becomes a
                        // space.
                        if (!char.TryParse(str[0], out valueFrom)) valueFrom = ' ';
                        if (!char.TryParse(str[2], out valueTo)) valueTo = ' ';

                        var dialogInfoRange = new ElledorDialogInfoRange(valueFrom, valueTo, str[1]);
                        listRanges.Add(dialogInfoRange);
                    }
                }
            }
            else
            {
                var items = variable.DialogInfo.GetDialogInfoItems(typeof(CharRange));
                foreach (ElledorCharRangeDialogInfoItem item in items)
                {
                    var dialogInfoRange = new ElledorDialogInfoRange(item.From, item.To, item.Value);
                    listRanges.Add(dialogInfoRange);
                }
            }
                        
            // The drop-down is appended after the To box only when presets exist.
            if (listRanges.Count > 0)
            {
                var dropDownButton = new ElledorParameterDropDownItem();
                this.panelContent.Children.Add(dropDownButton.button);
                dropDownButton.ListRanges = listRanges;
                dropDownButton.ItemChanged += DropDownButtonItemChanged;
            }

            // Read-only boxes still accept drop-down selections, because those set Text in code.
            if (!variable.DialogInfo.AllowUserValues)
            {
                this.textBoxFrom.IsReadOnly = true;
                this.textBoxTo.IsReadOnly = true;
            }

            // The variable's current range is applied last; any value that is not a Range leaves
            // the boxes empty.
            var rangeData = variable.ValueObject as Stimulsoft.Report.Range;
            if (rangeData != null)
            {
                this.textBoxFrom.Text = rangeData.FromObject.ToString();
                this.textBoxTo.Text = rangeData.ToObject.ToString();
            }
        }
    }
}
