using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// An integer input with up and down buttons.
    /// </summary>
    public class ElledorNumericUpDown : UserControl
    {
        #region Fields
        private readonly TextBox textBox;
        private int value;
        #endregion

        #region Properties
        public int Minimum { get; set; } = int.MinValue;

        public int Maximum { get; set; } = int.MaxValue;

        /// <summary>
        /// Gets whether the text typed in the box is not a whole number (it goes back to Value when the box loses focus).
        /// </summary>
        public bool IsError
        {
            get
            {
                int parsed;
                return !int.TryParse(this.textBox.Text, out parsed);
            }
        }

        public int Value
        {
            get
            {
                return this.value;
            }
            set
            {
                value = Math.Max(this.Minimum, Math.Min(this.Maximum, value));
                this.textBox.Text = value.ToString();
                if (this.value == value) return;
                this.value = value;
                if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Events
        public event EventHandler ValueChanged;
        #endregion

        #region Handlers
        private void TextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            int parsed;
            this.Value = int.TryParse(this.textBox.Text, out parsed) ? parsed : this.value;
        }
        #endregion

        #region Constructor
        public ElledorNumericUpDown()
        {
            this.textBox = new TextBox { Text = "0" };
            this.textBox.LostFocus += this.TextBoxLostFocus;
            var up = new RepeatButton { Content = "\uE70E", FontFamily = new Windows.UI.Xaml.Media.FontFamily("Segoe MDL2 Assets") };
            var down = new RepeatButton { Content = "\uE70D", FontFamily = new Windows.UI.Xaml.Media.FontFamily("Segoe MDL2 Assets") };
            up.Click += (sender, e) => this.Value++;
            down.Click += (sender, e) => this.Value--;

            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetColumn(up, 1);
            Grid.SetColumn(down, 2);
            grid.Children.Add(this.textBox);
            grid.Children.Add(up);
            grid.Children.Add(down);
            this.Content = grid;
        }
        #endregion
    }
}
