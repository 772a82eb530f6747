/*
 * Provides a list row for editing one boolean value: a True/False combo box and a remove button
 * that asks the owning list to drop this row. The row's Value is read back from the combo box
 * selection.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;


namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    internal sealed class ElledorListBoolItemControl : UserControl, IElledorListItemControl
    {
        #region Fields
        private ElledorComboBox comboBox;
        private ElledorButton btRemove;
        readonly ButtonListInfo btInfo;
        #endregion

        #region IElledorListItemControl
        public object Value
        {
            get
            {
                // Index 0 holds "True" and index 1 "False", so Value is true only when the first
                // entry is selected; with no selection (index -1) it reads false.
                return comboBox.SelectedIndex == 0;
            }
        }
        #endregion

        #region Methods.Events
        private void BtRemoveClick(object sender, RoutedEventArgs e)
        {
            // Removal goes through the list control held in the shared button info, which receives
            // this row itself.
            this.btInfo.ButtonXControl.RemoveItem(this);
        }
        #endregion
        
        #region Methods
        void InitializeComponent()
        {
            #region UserControl
            this.Margin = new Thickness(0, 2, 0, 2);
            #endregion

            var stack = new StackPanel { Orientation = Orientation.Horizontal };

            this.comboBox = new ElledorComboBox { Width = 200 };
            this.comboBox.Items.Add("True");
            this.comboBox.Items.Add("False");

            btRemove = new ElledorButton
                        {
                            Width = 32,
                            FontFamily = new FontFamily("Segoe UI Symbol"),
                            FontSize = 15,
                            Content = "\xE0D9",
                            Margin = new Thickness(3, 0, 0, 0)
                        };

            btRemove.Click += this.BtRemoveClick;

            stack.Children.Add(comboBox);
            stack.Children.Add(btRemove);

            base.Content = stack;
        }
        #endregion

        #region  Common

        public ElledorListBoolItemControl(ButtonListInfo btInfo, ElledorDialogInfoItem infoItem)
        {
            this.btInfo = btInfo;
            // Must run before the selection is set, because it creates the combo box.
            this.InitializeComponent();

            if (infoItem is ElledorBoolDialogInfoItem)
            {
                this.comboBox.SelectedIndex = ((ElledorBoolDialogInfoItem)infoItem).Key ? 0 : 1;
            }
            else
            {
                // Any info item that is not a bool item starts on False.
                comboBox.SelectedIndex = 1;
            }
        }
        #endregion
    }
}
