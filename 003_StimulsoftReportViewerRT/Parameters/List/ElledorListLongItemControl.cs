/*
 * Builds one editable row of an integer list, a numeric text box plus a remove button, and serves
 * Byte, Short, Int and Long lists alike. The list type in the shared ButtonListInfo picks which
 * integer type Value parses the text into, so one class covers all four widths. Parsing happens on
 * every read of Value, not on each keystroke.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Dictionary;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    internal sealed class ElledorListLongItemControl : UserControl, IElledorListItemControl
    {
        #region IElledorListItemControl
        
        private readonly ButtonListInfo btInfo = null;

        public object Value
        {
            get
            {
                // TryParse leaves 0 when the text is empty, not numeric or out of range; for
                // example "300" in a ByteList gives byte 0 and raises no error.
                if (this.btInfo.Type == ElledorListType.ByteList)
                {
                    byte value;
                    byte.TryParse(textBox.Text, out value);

                    return value;
                }
                else if (this.btInfo.Type == ElledorListType.ShortList)
                {
                    short value;
                    short.TryParse(textBox.Text, out value);

                    return value;
                }
                else if (this.btInfo.Type == ElledorListType.IntList)
                {
                    int value;
                    Int32.TryParse(textBox.Text, out value);

                    return value;
                }
                else
                {
                    // Every list type other than Byte, Short and Int lands here and is parsed as
                    // long.
                    long value;
                    long.TryParse(textBox.Text, out value);

                    return value;
                }
            }
        }

        #endregion

        #region Properties

        private ElledorTextBox textBox = null;
        private ElledorButton btRemove = null;

        #endregion

        #region Methods

        private void InitializeComponent()
        {
            Margin = new Thickness(0, 2, 0, 2);

            var panelContent = new StackPanel()
            {
                Orientation = Windows.UI.Xaml.Controls.Orientation.Horizontal
            };
            
            this.textBox = new ElledorTextBox()
            {
                Width = 200,
                InputScope = ElledorInputScopeHelpers.Number
            };
                       
            this.btRemove = new ElledorButton()
            {
                FontFamily = new FontFamily("Segoe UI Symbol"),
                FontSize = 15,
                Content = "\uE0D9",
                Margin = new Thickness(3, 0, 0, 0)
            };
            btRemove.Click += BtRemoveClick;

            panelContent.Children.Add(textBox);
            panelContent.Children.Add(btRemove);

            this.Content = panelContent;
        }

        private void BtRemoveClick(object sender, RoutedEventArgs e)
        {
            this.btInfo.ButtonXControl.RemoveItem(this);
        }

        #endregion

        public ElledorListLongItemControl(ButtonListInfo btInfo, ElledorDialogInfoItem infoItem)
        {
            this.btInfo = btInfo;

            InitializeComponent();
            
            // Items that are not long items, including null, start the box at "0" rather than
            // empty.
            this.textBox.Text = infoItem is ElledorLongDialogInfoItem ? ((ElledorLongDialogInfoItem)infoItem).Key.ToString() : "0";            
        }
    }
}
