/*
 * Builds one editable row of a GUID list: a text box, a button that fills it with a new random
 * GUID, and a button that asks the owning list control to drop this row. The starting text comes
 * from a GUID dialog item when one is passed. Value turns the current text back into a GUID
 * through ElledorGlobalHelper.StringToGuid each time it is read.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Report.Dictionary;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    internal sealed class ElledorListGuidItemControl : UserControl, IElledorListItemControl
    {
        #region IElledorListItemControl

        private readonly ButtonListInfo btInfo = null;

        public object Value
        {
            get
            {
                return ElledorGlobalHelper.StringToGuid(textBox.Text);
            }
        }

        #endregion

        #region Properties

        private ElledorTextBox textBox = null;
        private ElledorButton btNewGuid = null;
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

            this.btNewGuid = new ElledorButton()
            {
                Width = 32,
                Margin = new Thickness(2, 0, 4, 0),
                Content = "..."
            };
            btNewGuid.Click += BtNewGuidClick;

            this.btRemove = new ElledorButton()
            {
                Width = 32,
                FontFamily = new FontFamily("Segoe UI Symbol"),
                FontSize = 15,
                Content = "\uE0D9"
            };
            btRemove.Click += BtRemoveClick;
            
            panelContent.Children.Add(textBox);
            panelContent.Children.Add(btNewGuid);
            panelContent.Children.Add(btRemove);

            this.Content = panelContent;
        }

        private void BtRemoveClick(object sender, RoutedEventArgs e)
        {
            // Removal goes through the ButtonListInfo shared with the owning control, so the
            // constructor must set btInfo before any click can arrive.
            this.btInfo.ButtonXControl.RemoveItem(this);
        }

        private void BtNewGuidClick(object sender, RoutedEventArgs e)
        {
            textBox.Text = Guid.NewGuid().ToString();
        }

        #endregion

        public ElledorListGuidItemControl(ButtonListInfo btInfo, ElledorDialogInfoItem infoItem)
        {
            this.btInfo = btInfo;

            InitializeComponent();
            
            var item = infoItem as ElledorGuidDialogInfoItem;
            if (item != null)
            {
                // Any other item type, or null, leaves the box empty.
                this.textBox.Text = item.Key.ToString();
            }
        }
    }
}
