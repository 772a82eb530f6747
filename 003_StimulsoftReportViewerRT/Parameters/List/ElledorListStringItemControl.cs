/*
 * Builds one editable row of a string list: a text box and a button that asks the owning list
 * control, through the shared ButtonListInfo, to remove this row. Value returns the raw text with
 * no conversion, so an empty box gives an empty string.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Report.Dictionary;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    internal sealed class ElledorListStringItemControl : UserControl, IElledorListItemControl
    {
        #region IElledorListItemControl

        private readonly ButtonListInfo btInfo = null;       

        public object Value
        {
            get
            {
                return textBox.Text;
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
                Width = 200
            };

            this.btRemove = new ElledorButton()
            {
                Width = 32,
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

        public ElledorListStringItemControl(ButtonListInfo btInfo, ElledorDialogInfoItem infoItem)
        {
            this.btInfo = btInfo;

            InitializeComponent();
            
            var item = infoItem as ElledorStringDialogInfoItem;
            if (item != null)
            {
                // Only string dialog items seed the text; any other item, or null, leaves the box
                // at its default.
                this.textBox.Text = item.Key;
            }
        }
    }
}
