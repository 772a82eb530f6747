/*
 * Edits a chart's list of colors in a dialog, one color button per entry in a list box. The
 * constructor fills the list from the given array and selects the first entry; Add appends a white
 * entry and selects it, and Remove deletes the selected one. StyleColors reads the colors back
 * from the buttons in list order. Each selection change re-evaluates whether Remove is enabled.
 */
using Windows.ApplicationModel;
using Stimulsoft.Base.Localization;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal sealed partial class ElledorColorCollectionEditorWindow : Stimulsoft.Controls.RT.Controls.ElledorWindow
    {
        public ElledorColorCollectionEditorWindow(Color[] colors)
        {
            this.InitializeComponent();
            // In the designer, the constructor stops here, so the window shows no localized text
            // and no colors.
            if (DesignMode.DesignModeEnabled) return;

            this.Localize();

            if (colors != null)
            {
                foreach (var color in colors)
                {
                    var button = new Stimulsoft.Controls.RT.Controls.ElledorColorButton { Width = 642 };
                    button.SelectedBrush = new SolidColorBrush(color);
                    this.listBoxColors.Items.Add(button);
                }
            }

            // Selecting the first entry gives Remove something to act on from the start.
            if (this.listBoxColors.Items.Count > 0) this.listBoxColors.SelectedIndex = 0;
        }

        #region Properties
        /// <summary>
        /// Returns null, not an empty array, when the list is empty. The cast holds because the
        /// constructor and Add are the only places that insert items, and both insert color
        /// buttons.
        /// </summary>
        public Color[] StyleColors
        {
            get
            {
                Color[] colors = null;
                var count = this.listBoxColors.Items.Count;
                if (count > 0)
                {
                    colors = new Color[count];
                    for (var i = 0; i < count; i++)
                    {
                        colors[i] = ((Stimulsoft.Controls.RT.Controls.ElledorColorButton)this.listBoxColors.Items[i]).SelectedBrush.Color;
                    }
                }

                return colors;
            }
        }
        #endregion

        private void Localize()
        {
            this.Title = "Color Collection Editor";

            this.labelColors.Text = ElledorLocalization.Get("Gui", "colorpickerdialog_customcolorslabel");
            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
            AutomationProperties.SetName(this.buttonAdd, ElledorLocalization.Get("Buttons", "Add"));
            AutomationProperties.SetName(this.buttonRemove, ElledorLocalization.Get("Buttons", "Remove"));
        }

        /// <summary>
        /// Remove is enabled only while at least one entry exists. This runs from the
        /// selection-change handler.
        /// </summary>
        private void UpdateButtonsState()
        {
            this.buttonRemove.IsEnabled = this.listBoxColors.Items.Count > 0;
        }

        private void buttonAddClick(object sender, RoutedEventArgs e)
        {
            var button = new Stimulsoft.Controls.RT.Controls.ElledorColorButton {Width = 642};
            button.SelectedBrush = new SolidColorBrush(Windows.UI.Colors.White);
            this.listBoxColors.Items.Add(button);
            // The new entry becomes the selected one, so Remove would delete it next.
            this.listBoxColors.SelectedIndex = this.listBoxColors.Items.Count - 1;
        }

        private void buttonRemoveClick(object sender, RoutedEventArgs e)
        {
            this.listBoxColors.Items.RemoveAt(this.listBoxColors.SelectedIndex);
            // If the removal left nothing selected but entries remain, the first entry is selected
            // again.
            if (this.listBoxColors.SelectedIndex == -1 && this.listBoxColors.Items.Count > 0)
                this.listBoxColors.SelectedIndex = 0;
        }

        private void buttonOKClick(object sender, RoutedEventArgs e)
        {
            // Marks the dialog as accepted. Cancel closes it without setting a result.
            this.DialogResult = true;
        }

        private void buttonCancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void listBoxColorsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.UpdateButtonsState();
        }
    }
}
