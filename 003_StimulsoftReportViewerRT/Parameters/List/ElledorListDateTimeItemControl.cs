/*
 * Builds one editable row of a date list: a plain text box holding the date as text, and a remove
 * button that calls back to the owning list control through btInfo.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT.Controls;


namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    internal sealed class ElledorListDateTimeItemControl : UserControl, IElledorListItemControl
    {
        #region Fields
        private ElledorTextBox dateTimePicker;
        private ElledorButton btRemove;
        private readonly ButtonListInfo btInfo = null;
        #endregion

        #region Properties
        public object Value
        {
            get
            {
                // The text is parsed each time Value is read, so GetResult sees whatever the user
                // typed last.
                return ElledorDateTime.Parse(this.dateTimePicker.Text);
            }
        }
        #endregion

        #region Methods
        private void InitializeComponent()
        {
            this.Margin = new Thickness(0, 2, 0, 2);

            var panel = new StackPanel()
            {
                Orientation = Orientation.Horizontal
            };

            this.dateTimePicker = new ElledorTextBox()
            {
                Width = 200
            };

            this.btRemove = new ElledorButton()
            {
                Width = 32,
                FontFamily = new FontFamily("Segoe UI Symbol"),
                FontSize = 15,
                Content = "\xE0D9",
                Margin = new Thickness(3, 0, 0, 0)
            };
            this.btRemove.Click += this.BtRemoveClick;

            panel.Children.Add(dateTimePicker);
            panel.Children.Add(btRemove);

            this.Content = panel;
        }

        private void BtRemoveClick(object sender, RoutedEventArgs e)
        {
            this.btInfo.ButtonXControl.RemoveItem(this);
        }

        public ElledorListDateTimeItemControl(ButtonListInfo btInfo, ElledorDialogInfoItem infoItem)
        {
            this.InitializeComponent();
            this.btInfo = btInfo;
            var item = infoItem as ElledorDateTimeDialogInfoItem;
            if (item != null)
            {
                // The key is shown as a short date, so any time of day in it is not displayed; a
                // null or differently typed item leaves the box empty.
                this.dateTimePicker.Text = item.Key.ToShortDateString();
            }
        }
        #endregion
    }
}
