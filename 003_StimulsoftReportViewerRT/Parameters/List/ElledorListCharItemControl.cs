/*
 * Builds one editable row of a character list: a one-character text box and a remove button that
 * asks the owning list control, through the shared btInfo, to drop this row.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT.Controls;


namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    internal sealed class ElledorListCharItemControl : UserControl, IElledorListItemControl
    {
        #region Fields
        private ElledorTextBox textBox;
        private ElledorButton btRemove;
        private readonly ButtonListInfo btInfo;
        #endregion

        #region Properties
        public object Value
        {
            get
            {
                // Only the first character is read and returned boxed; an empty box yields an
                // empty char array object instead of a char.
                return this.textBox.Text.Length == 0 ? new char[0] : this.textBox.Text[0] as object;
            }
        }
        #endregion

        #region Methods
        private void BtRemoveClick(object sender, RoutedEventArgs e)
        {
            this.btInfo.ButtonXControl.RemoveItem(this);
        }

        private void InitializeComponent()
        {
            this.Margin = new Thickness(0, 2, 0, 2);
            
            var panel = new StackPanel()
            {
                Orientation = Orientation.Horizontal
            };

            textBox = new ElledorTextBox()
            {
                Width = 200,
                MaxLength = 1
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

            panel.Children.Add(textBox);
            panel.Children.Add(btRemove);

            this.Content = panel;
        }

        public ElledorListCharItemControl(ButtonListInfo btInfo, ElledorDialogInfoItem infoItem)
        {
            this.btInfo = btInfo;
            this.InitializeComponent();
            // A missing or differently typed item, such as the null passed by the Add button,
            // leaves the box empty.
            if (infoItem is ElledorCharDialogInfoItem)
            {
                this.textBox.Text = ((ElledorCharDialogInfoItem)infoItem).Key.ToString();
            }
            else
            {
                this.textBox.Text = string.Empty;
            }
        }
        #endregion
    }
}
