/*
 * Builds one editable row shared by float, double and decimal lists: a numeric text box and a
 * remove button wired back to the owning list through btInfo. Value parses the text into the
 * number type the list expects, so GetResult receives floats for FloatList, doubles for DoubleList
 * and decimals for the rest.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.Helpers;


namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    internal sealed class ElledorListDoubleItemControl : UserControl, IElledorListItemControl
    {
        #region Fields
        private ElledorTextBox textBox;
        private ElledorButton btRemove;
        private readonly ButtonListInfo btInfo = null;
        #endregion

        #region Properties
        public object Value
        {
            get
            {
                // The TryParse result is ignored; for text that does not parse, the out value is
                // zero, so "abc" yields 0 rather than an error.
                if (this.btInfo.Type == ElledorListType.FloatList)
                {
                    float val;
                    float.TryParse(this.textBox.Text, out val);
                    return val;
                }
                if (this.btInfo.Type == ElledorListType.DoubleList)
                {
                    double val;
                    double.TryParse(this.textBox.Text, out val);
                    return val;
                }
                // Any other list type, which in practice is DecimalList, is parsed as decimal.
                decimal d;
                decimal.TryParse(this.textBox.Text, out d);
                return d;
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

            this.textBox = new ElledorTextBox()
            {
                Width = 200,
                InputScope = ElledorInputScopeHelpers.Number
            };

            this.btRemove = new ElledorButton()
            {
                Width = 32,
                FontFamily = new FontFamily("Segoe UI Symbol"),
                FontSize = 15,
                Content = "\xE0D9",
                Margin = new Thickness(2, 0, 0, 0)
            };
            this.btRemove.Click += this.BtRemoveClick;

            panel.Children.Add(textBox);
            panel.Children.Add(btRemove);

            this.Content = panel;
        }

        private void BtRemoveClick(object sender, RoutedEventArgs e)
        {
            this.btInfo.ButtonXControl.RemoveItem(this);
        }

        public ElledorListDoubleItemControl(ButtonListInfo btInfo, ElledorDialogInfoItem infoItem)
        {
            this.btInfo = btInfo;
            this.InitializeComponent();
            // Existing keys from double or decimal items are shown with ToString; with no item, as
            // when the Add button creates the row, the box starts at "0".
            if (infoItem is ElledorDoubleDialogInfoItem)
            {
                this.textBox.Text = ((ElledorDoubleDialogInfoItem)infoItem).Key.ToString();
            }
            else if (infoItem is ElledorDecimalDialogInfoItem)
            {
                this.textBox.Text = ((ElledorDecimalDialogInfoItem)infoItem).Key.ToString();
            }
            else
            {
                this.textBox.Text = "0";
            }
        }
        #endregion
    }
}
