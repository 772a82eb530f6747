using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    public delegate void RibbonSpecialComboBoxItemsChangedEventHandler(object sender, object item);

    /// <summary>
    /// The ribbon's font and font size box: choosing an item raises ItemsChanged; SetText shows the current value
    /// without raising it.
    /// </summary>
    public class RibbonSpecialComboBox : ComboBox
    {
        #region Fields
        private bool isSettingText;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the error flag of the box's text: Visible flags it as wrong, Collapsed (the default) as right.
        /// </summary>
        public Visibility ShowError { get; set; } = Visibility.Collapsed;
        #endregion

        #region Events
        /// <summary>
        /// Occurs when the user chooses an item.
        /// </summary>
        public event RibbonSpecialComboBoxItemsChangedEventHandler ItemsChanged;
        #endregion

        #region Methods
        /// <summary>
        /// Selects the item whose text is the given one, adding it (of the list's item type) when the list lacks it.
        /// </summary>
        public void SetText(string text)
        {
            // The flag silences ItemsChanged for the SelectionChanged raised by setting
            // SelectedItem below.
            this.isSettingText = true;
            object item = null;
            foreach (var current in this.Items)
            {
                // Matching is by exact ToString text. When several items match, the last one wins.
                if (current != null && current.ToString() == text) item = current;
            }
            // Null text with no match selects nothing.
            if (item == null && text != null)
            {
                // The new item is converted to the first item's type so the list keeps one item
                // type. Text that cannot be converted makes ChangeType throw. An empty list takes
                // the text as a string.
                item = this.Items.Count > 0 ? System.Convert.ChangeType(text, this.Items[0].GetType()) : text;
                this.Items.Add(item);
            }
            this.SelectedItem = item;
            this.isSettingText = false;
        }
        #endregion

        #region Handlers
        private void ThisSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection (null) is not reported.
            if (!this.isSettingText && this.SelectedItem != null && this.ItemsChanged != null) this.ItemsChanged(this, this.SelectedItem);
        }
        #endregion

        #region Constructor
        public RibbonSpecialComboBox()
        {
            this.SelectionChanged += this.ThisSelectionChanged;
        }
        #endregion
    }
}
