/*
 * Builds one editable row of a time span list: a plain text box, held in the timePicker field, and
 * a button that removes the row from the owning list control. The text is seeded from a time span
 * dialog item and parsed back into a TimeSpan on each read of Value.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Dictionary;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    internal sealed class ElledorListTimeSpanItemControl : UserControl, IElledorListItemControl
    {
        #region IElledorListItemControl

        public object Value
        {
            get
            {
                TimeSpan value;
                // Text that does not parse gives TimeSpan.Zero; for example "abc" gives 00:00:00,
                // while "01:30:00" gives one hour thirty minutes.
                TimeSpan.TryParse(this.timePicker.Text, out value);

                return value;
            }
        }

        private readonly ButtonListInfo btInfo = null;

        #endregion

        #region Properties

        private ElledorTextBox timePicker = null;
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

            this.timePicker = new ElledorTextBox()
            {
                Width = 200
            };

            this.btRemove = new ElledorButton()
            {
                Width = 32,
                FontFamily = new FontFamily("Segoe UI Symbol"),
                FontSize = 15,
                Content = "\uE0D9",
                Margin = new Thickness(2, 0, 0, 0)
            };
            btRemove.Click += BtRemoveClick;

            panelContent.Children.Add(timePicker);
            panelContent.Children.Add(btRemove);

            this.Content = panelContent;
        }

        private void BtRemoveClick(object sender, RoutedEventArgs e)
        {
            this.btInfo.ButtonXControl.RemoveItem(this);
        }

        #endregion

        public ElledorListTimeSpanItemControl(ButtonListInfo btInfo, ElledorDialogInfoItem infoItem)
        {
            InitializeComponent();

            this.btInfo = btInfo;
            
            var item = infoItem as ElledorTimeSpanDialogInfoItem;
            if (item != null)
            {
                this.timePicker.Text = item.Key.ToString();
            }
        }
    }
}
