/*
 * Builds a page-range picker in code with three radio choices: all pages, the current page, or a
 * typed list of pages. GetPagesRange turns the checked choice, the typed text and CurrentPage into
 * a page-range value. The custom text box strips any character outside digits, spaces, commas and
 * dashes as the user types. Focusing the text box checks the Pages choice.
 */
namespace Stimulsoft.Report.Viewer.RT.Export
{
    using System.Collections.Generic;
    
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Markup;

    using Stimulsoft.Controls.RT;
    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Base.RT.Extensions;
    using Stimulsoft.Helper.RT.Helpers;
    using Windows.ApplicationModel;

    internal sealed class ElledorPagesRangeControl : UserControl
    {        
        #region Methods.ContentControl
        public ElledorPagesRangeControl()
        {
            // CurrentPage starts at 0 and is passed to the range unchanged unless a caller sets
            // it.
            this.CurrentPage = 0;
            if (DesignMode.DesignModeEnabled) return;
            
            var panel = new StackPanel();

            #region Label
            var label = new TextBlock
            {
                Text = ElledorLocalization.Get("Report", "RangePage"),
                Style = (Style)Application.Current.Resources["ElledorPageCategoryLabelStyle"]
            };

            #endregion

            #region Main Grid
            var grid = new Grid
            {
                Margin = new Windows.UI.Xaml.Thickness(0, 5, 0, 0),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top
            };
            // Rows hold, in order, the All choice (40), the current-page choice (50), the Pages
            // choice with its text box (40), a 5-pixel spacer and the info text (auto height).
            grid.RowDefinitions.AddToGrid(40, GridUnitType.Pixel);
            grid.RowDefinitions.AddToGrid(50, GridUnitType.Pixel);
            grid.RowDefinitions.AddToGrid(40, GridUnitType.Pixel);
            grid.RowDefinitions.AddToGrid(5, GridUnitType.Pixel);
            grid.RowDefinitions.AddToGrid(0, GridUnitType.Auto);

            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            #endregion

            #region RadioButtonAll
            var radioButtonAll = new ElledorRadioButton
            {
                IsChecked = true,
                Content = ElledorLocalization.Get("Report", "RangeAll")
            };

            this.radioButtonAll = radioButtonAll;
            // Added without a row or column, so it sits at the grid's default cell, row 0, column
            // 0.
            grid.Children.Add(this.radioButtonAll);
            #endregion

            #region RadioButtonCurrentPage
            var radioButtonCurrentPage = new ElledorRadioButton
            {
                Content = ElledorLocalization.Get("Report", "RangeCurrentPage"),
                Margin = new Windows.UI.Xaml.Thickness(0, 5, 0, 5)
            };

            this.radioButtonCurrentPage = radioButtonCurrentPage;
            grid.Children.AddToGrid(this.radioButtonCurrentPage, 1, 0);
            #endregion

            #region RadioButtonPages
            var radioButtonPages = new ElledorRadioButton
            {
                Content = ElledorLocalization.Get("Report", "RangePages"),
            };

            this.radioButtonPages = radioButtonPages;
            grid.Children.AddToGrid(this.radioButtonPages, 2, 0);
            #endregion

            #region TextBoxCustom
            var textBoxCustom = new ElledorTextBox
            {
                Width = 250,
                VerticalAlignment = VerticalAlignment.Center,
                InputScope = Stimulsoft.Helper.RT.Helpers.ElledorInputScopeHelpers.Number
            };

            this.textBoxCustom = textBoxCustom;
            // Placed in row 2, column 1, beside the Pages radio button.
            this.textBoxCustom.SetValue(Grid.ColumnSpanProperty, 2);            
            this.textBoxCustom.TextChanged += TextBoxCustomTextChanged;
            this.textBoxCustom.GotFocus += TextBoxCustomGotFocus;
            grid.Children.AddToGrid(this.textBoxCustom, 2, 1);
            #endregion

            #region TextBlockInfo
            var textBlockInfo = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Text = ElledorLocalization.Get("Report", "RangeInfo"),
                Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"]
            };
            textBlockInfo.SetValue(Grid.ColumnSpanProperty, 2);
            grid.Children.AddToGrid(textBlockInfo, 4, 0);
            #endregion

            panel.Children.Add(label);
            panel.Children.Add(grid);

            this.Content = panel;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Checks All first, then CurrentPage, and falls back to Pages for anything else, including
        /// when neither of the first two is checked. The text and CurrentPage are passed whatever
        /// the type is.
        /// </summary>
        public Stimulsoft.Report.ElledorPagesRange GetPagesRange()
        {
            Stimulsoft.Report.ElledorRangeType rangeType = Stimulsoft.Report.ElledorRangeType.All;

            if (this.radioButtonAll.IsChecked == true)
                rangeType = Stimulsoft.Report.ElledorRangeType.All;
            
            else if (this.radioButtonCurrentPage.IsChecked == true)
                rangeType = Stimulsoft.Report.ElledorRangeType.CurrentPage;
            
            else
                rangeType = Stimulsoft.Report.ElledorRangeType.Pages;

            return new Stimulsoft.Report.ElledorPagesRange(rangeType, this.textBoxCustom.Text, this.CurrentPage);
        }
        #endregion

        #region Events
        /// <summary>
        /// Scans the text and removes each disallowed character in place without advancing pos, so
        /// adjacent bad characters are all caught. For example, "1-3a,5x" becomes "1-3,5".
        /// </summary>
        private void TextBoxCustomTextChanged(object sender, TextChangedEventArgs e)
        {
            if (Lock) return;
            string text = this.textBoxCustom.Text;
            int pos = 0;
            bool changed = false;

            while (pos < text.Length)
            {
                char c = text[pos];

                if (c == ' ' || c == '-' || c == ',' || (c >= '0' && c <= '9'))
                {
                    pos++;
                    continue;
                }

                text = text.Remove(pos, 1);                
                changed = true;
            }

            if (changed)
            {
                // Setting Text raises TextChanged again, and Lock makes that nested call return at
                // once.
                Lock = true;
                // Saved before the assignment so the caret can be put back after the text is
                // replaced.
                int selstart = this.textBoxCustom.SelectionStart;
                this.textBoxCustom.Text = text;                
                this.textBoxCustom.SelectionStart = selstart;                
                Lock = false;
            }
        }

        private void TextBoxCustomGotFocus(object sender, RoutedEventArgs e)
        {
            // Typing into the box implies a custom range, so the Pages choice is selected.
            this.radioButtonPages.IsChecked = true;
        }
        #endregion

        #region Fields
        Stimulsoft.Controls.RT.Controls.ElledorRadioButton radioButtonPages;
        Stimulsoft.Controls.RT.Controls.ElledorRadioButton radioButtonAll;
        Stimulsoft.Controls.RT.Controls.ElledorRadioButton radioButtonCurrentPage;
        Stimulsoft.Controls.RT.Controls.ElledorTextBox textBoxCustom;

        internal int CurrentPage;
        
        /// <summary>
        /// True only while the handler rewrites the text itself.
        /// </summary>
        bool Lock = false;
        #endregion
    }
}
