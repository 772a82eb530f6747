using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// A text box with an editor button ("...") beside it: the button raises EditorButtonClick, where the caller opens its editor.
    /// </summary>
    public class ElledorEditableTextBox : UserControl
    {
        #region Fields
        private readonly TextBox textBox;
        private readonly Button editorButton;
        private readonly Button noButton;
        #endregion

        #region Properties
        public string Text
        {
            get
            {
                return this.textBox.Text;
            }
            set
            {
                this.textBox.Text = value ?? string.Empty;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this.textBox.IsReadOnly;
            }
            set
            {
                this.textBox.IsReadOnly = value;
            }
        }

        /// <summary>
        /// Shows or hides the editor button.
        /// </summary>
        public Visibility ShowEditButton
        {
            get
            {
                return this.editorButton.Visibility;
            }
            set
            {
                this.editorButton.Visibility = value;
            }
        }

        /// <summary>
        /// Shows or hides the button that sets the text to "nothing chosen" (the text NoButtonClickMethod returns).
        /// </summary>
        public Visibility ShowNoButton
        {
            get
            {
                return this.noButton.Visibility;
            }
            set
            {
                this.noButton.Visibility = value;
            }
        }

        /// <summary>
        /// Returns the text that stands for "nothing chosen".
        /// </summary>
        public Func<string> NoButtonClickMethod { get; set; }
        #endregion

        #region Events
        public event TextChangedEventHandler TextChanged;

        /// <summary>
        /// Occurs when the editor button is clicked.
        /// </summary>
        public event EventHandler EditorButtonClick;
        #endregion

        #region Handlers
        private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.TextChanged != null) this.TextChanged(this, e);
        }

        private void NoButtonClicked(object sender, RoutedEventArgs e)
        {
            if (this.NoButtonClickMethod != null) this.Text = this.NoButtonClickMethod();
        }

        private void EditorButtonClicked(object sender, RoutedEventArgs e)
        {
            if (this.EditorButtonClick != null) this.EditorButtonClick(this, EventArgs.Empty);
        }
        #endregion

        #region Constructor
        public ElledorEditableTextBox()
        {
            this.textBox = new TextBox();
            this.textBox.TextChanged += this.TextBoxTextChanged;
            this.editorButton = new Button { Content = "...", Margin = new Thickness(2, 0, 0, 0) };
            this.editorButton.Click += this.EditorButtonClicked;
            this.noButton = new Button { Content = "\u00D7", Margin = new Thickness(2, 0, 0, 0), Visibility = Visibility.Collapsed };
            this.noButton.Click += this.NoButtonClicked;

            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetColumn(this.noButton, 1);
            Grid.SetColumn(this.editorButton, 2);
            grid.Children.Add(this.textBox);
            grid.Children.Add(this.noButton);
            grid.Children.Add(this.editorButton);
            this.Content = grid;
        }
        #endregion
    }
}
