/*
 * Edits a report page's watermark settings as one tab of a page-setup editor. On navigation in, it
 * takes the host editor page and the report page from the navigation parameter array and adds
 * three icon buttons to the host's button panel. It then fills its controls either from the page's
 * watermark or from a snapshot the host keeps in slot 2 of its shared states array. On navigation
 * away it removes those buttons and writes a fresh snapshot to that slot, so edits survive
 * switching tabs. Font, color and image live in fields rather than controls, and are changed
 * through reusable dialog windows whose Closed handlers keep a result only when DialogResult is
 * true.
 */
namespace Stimulsoft.Report.Design.RT.Editors.PageSetup
{
	#region namespaces
	using System;
	using System.Collections.Generic;
	using Windows.Foundation;
	using Windows.Foundation.Collections;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Automation;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Controls.Primitives;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml.Media.Imaging;
	using Windows.UI.Xaml.Navigation;
	using Stimulsoft.Base.Drawing;
	using Stimulsoft.Base.Localization;
	using Stimulsoft.Controls.RT;
	using Stimulsoft.Controls.RT.Controls;
	using Stimulsoft.Report.Components;
	using Stimulsoft.Base;
	using Stimulsoft.Report.Design.RT.Controls;
	using Stimulsoft.Controls.RT.Controls.ColorPicker;
    #endregion

    /// <summary>
    /// Represents the watermark settings page.
    /// </summary>
    internal sealed partial class ElledorWatermarkPage : Page, IElledorEditorPage
    {
        #region Fields
        /// <summary>
        /// Host page that owns buttonsPanel and the states array shared across setup tabs; assigned
        /// in OnNavigatedTo before any other member uses it.
        /// </summary>
        private ElledorPageSetupPage editorPage;
        /// <summary>
        /// Report page whose Watermark supplies the initial values on the first visit; this class
        /// only reads from it.
        /// </summary>
        private ElledorPage page;

        /// <summary>
        /// Working text font: a clone of the watermark's font on the first visit, replaced by the
        /// dialog's FontValue when the font dialog is accepted.
        /// </summary>
        private System.Drawing.Font watermarkFont;
        /// <summary>
        /// Working image: on the first visit it is the watermark's own Image reference, not a copy,
        /// and it is replaced when the image editor is accepted.
        /// </summary>
        private WriteableBitmap watermarkImage;
        /// <summary>
        /// Working text brush, cloned from the watermark on the first visit; an accepted color
        /// dialog replaces it with a new solid brush whatever its previous kind.
        /// </summary>
        private ElledorBrush watermarkColor;

        /// <summary>
        /// New button instances are built on every OnNavigatedTo and removed from the host panel in
        /// OnNavigatedFrom.
        /// </summary>
        private ElledorAppBarButton buttonWatermarkFont;
        private ElledorAppBarButton buttonWatermarkColor;
        private ElledorAppBarButton buttonWatermarkImage;

        /// <summary>
        /// Created on the first click and then reused, so each dialog's Closed handler is
        /// subscribed exactly once.
        /// </summary>
        private ElledorFontDialogWindow fontDialogWindow;
        private ElledorColorDialogWindow colorDialog;
        private ElledorSimpleImageEditorWindow simpleImageEditorWindow;

        #endregion

        /// <summary>
        /// Creates a new instance.
        /// </summary>
		public ElledorWatermarkPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Packs control values and the three working fields into an object array in a fixed order;
        /// OnNavigatedTo reads entries 0 to 14 back by position with casts, so any change in order
        /// or type must be made in both places. Entry 15, the selected item, is stored but not read
        /// back here.
        /// </summary>
        public void SaveState()
        {
            var saveState = new object[]
            {
                this.textBoxWatermarkText.Text,
                this.intUpDownWatermarkAngle.Value,
                this.checkBoxWatermarkEnabled.IsChecked,
                this.checkBoxWatermarkRightToLeft.IsChecked,
                this.checkBoxWatermarkShowBehind.IsChecked,
                this.comboBoxWatermarkImageAlignment.SelectedIndex,
                this.textBoxWatermarkImageMultipleFactor.Text,                
                this.sliderWatermarkImageTransparency.Value,
                this.checkBoxWatermarkAspectRatio.IsChecked,
                this.checkBoxWatermarkShowImageBehind.IsChecked,
                this.checkBoxWatermarkImageStretch.IsChecked,
                this.checkBoxWatermarkImageTiling.IsChecked,
                this.watermarkFont,
                this.watermarkImage,
                this.watermarkColor,
                this.comboBoxWatermarkImageAlignment.SelectedItem
            };

            // A non-null value in slot 2 makes the next OnNavigatedTo restore from this snapshot
            // instead of from the page's watermark.
            this.editorPage.states[2] = saveState;
        }

        /// <summary>
        /// Translates the page.
        /// </summary>
        private void Localize()
        {
			// Fills texts from localization tables keyed by form and property name.
			this.labelWatermarkText.Text = ElledorLocalization.Get("FormPageSetup", "labelText");
            this.labelWatermarkAngle.Text = ElledorLocalization.Get("FormPageSetup", "labelAngle");
            this.labelSelectColor.Text = ElledorLocalization.Get("FormPageSetup", "labelSelectColor");
            
			this.checkBoxWatermarkEnabled.Content = ElledorLocalization.Get("PropertyMain", "Enabled");
			this.checkBoxWatermarkRightToLeft.Content = ElledorLocalization.Get("PropertyMain", "RightToLeft");
			this.checkBoxWatermarkShowBehind.Content = ElledorLocalization.Get("PropertyMain", "ShowBehind");
			this.checkBoxWatermarkShowImageBehind.Content = ElledorLocalization.Get("PropertyMain", "ShowImageBehind");
			this.checkBoxWatermarkAspectRatio.Content = ElledorLocalization.Get("PropertyMain", "AspectRatio");
			this.checkBoxWatermarkImageStretch.Content = ElledorLocalization.Get("PropertyMain", "ImageStretch");
			this.checkBoxWatermarkImageTiling.Content = ElledorLocalization.Get("PropertyMain", "ImageTiling");

            this.labelWatermarkImageAlignment.Text = ElledorLocalization.Get("FormPageSetup", "labelImageAlignment");
            this.labelWatermarkImageMultipleFactor.Text = ElledorLocalization.Get("FormPageSetup", "labelMultipleFactor");
            this.labelWatermarkImageTransparency.Text = ElledorLocalization.Get("FormPageSetup", "labelImageTransparency");
            
            this.groupBoxWatermarkImage.Text = ElledorLocalization.Get("FormPageSetup", "groupImage");
            this.groupBoxWatermarkText.Text = ElledorLocalization.Get("FormPageSetup", "groupText");

            // Items are appended in this order, and the switch in OnNavigatedTo depends on it:
            // index 0 is BottomCenter, 3 is MiddleCenter and 8 is TopRight.
            this.comboBoxWatermarkImageAlignment.Items.Add(ElledorLocalization.Get("PropertyEnum", "ContentAlignmentBottomCenter"));
            this.comboBoxWatermarkImageAlignment.Items.Add(ElledorLocalization.Get("PropertyEnum", "ContentAlignmentBottomLeft"));
            this.comboBoxWatermarkImageAlignment.Items.Add(ElledorLocalization.Get("PropertyEnum", "ContentAlignmentBottomRight"));
            this.comboBoxWatermarkImageAlignment.Items.Add(ElledorLocalization.Get("PropertyEnum", "ContentAlignmentMiddleCenter"));
            this.comboBoxWatermarkImageAlignment.Items.Add(ElledorLocalization.Get("PropertyEnum", "ContentAlignmentMiddleLeft"));
            this.comboBoxWatermarkImageAlignment.Items.Add(ElledorLocalization.Get("PropertyEnum", "ContentAlignmentMiddleRight"));
            this.comboBoxWatermarkImageAlignment.Items.Add(ElledorLocalization.Get("PropertyEnum", "ContentAlignmentTopCenter"));
            this.comboBoxWatermarkImageAlignment.Items.Add(ElledorLocalization.Get("PropertyEnum", "ContentAlignmentTopLeft"));
            this.comboBoxWatermarkImageAlignment.Items.Add(ElledorLocalization.Get("PropertyEnum", "ContentAlignmentTopRight"));

            // The toolbar buttons show only glyphs, so their accessible names come from here; they
            // must already exist, which is why OnNavigatedTo creates them before calling Localize.
            AutomationProperties.SetName(this.buttonWatermarkFont, ElledorLocalization.Get("PropertyMain", "Font"));
            AutomationProperties.SetName(this.buttonWatermarkColor, ElledorLocalization.Get("FormColorBoxPopup", "Color"));
            AutomationProperties.SetName(this.buttonWatermarkImage, ElledorLocalization.Get("PropertyMain", "Image"));
        }

        #region IElledorEditorPage

        /// <summary>
        /// Expects e.Parameter to be an object array holding the host page at index 0 and the
        /// report page at index 2; index 1 is not used here.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            var parameters = (object[])e.Parameter;

            this.editorPage = (ElledorPageSetupPage)parameters[0];

            this.page = (ElledorPage)parameters[2];

            // Each button carries only a glyph as content; text for assistive tools is set later
            // in Localize.
            this.buttonWatermarkFont = new ElledorAppBarButton { Content = "\uE1B3" };
            this.buttonWatermarkFont.Click += ButtonWatermarkFontClick;

            this.buttonWatermarkColor = new ElledorAppBarButton { Content = "\uE193", Margin = new Thickness(10, 0, 10, 0) };
            this.buttonWatermarkColor.Click += ButtonWatermarkColorClick;

            this.buttonWatermarkImage = new ElledorAppBarButton { Content = "\uE187" };
            this.buttonWatermarkImage.Click += ButtonWatermarkImageClick;
            
            // The buttons appear in the host's panel only while this tab is shown.
            this.editorPage.buttonsPanel.Children.Add(this.buttonWatermarkFont);
            this.editorPage.buttonsPanel.Children.Add(this.buttonWatermarkColor);
            this.editorPage.buttonsPanel.Children.Add(this.buttonWatermarkImage);

            // Must run after the buttons are created and before the combo box index is set, since
            // the alignment items are added here.
            this.Localize();

            // First visit to this tab: controls and fields are loaded from the page's watermark.
            if (this.editorPage.states[2] == null)
            {
                this.watermarkImage = this.page.Watermark.Image;
                this.textBoxWatermarkText.Text = this.page.Watermark.Text;
                // The cast truncates toward zero, so an angle of 45.7 shows as 45.
                this.intUpDownWatermarkAngle.Value = (int)this.page.Watermark.Angle;
                // Font and brush are cloned so the working copies are separate objects from the
                // watermark's own.
                this.watermarkFont = (System.Drawing.Font)this.page.Watermark.Font.Clone();
                this.watermarkColor = (ElledorBrush)this.page.Watermark.TextBrush.Clone();
                this.checkBoxWatermarkEnabled.IsChecked = this.page.Watermark.Enabled;
                this.checkBoxWatermarkRightToLeft.IsChecked = this.page.Watermark.RightToLeft;
                this.checkBoxWatermarkShowBehind.IsChecked = this.page.Watermark.ShowBehind;
                this.checkBoxWatermarkShowImageBehind.IsChecked = this.page.Watermark.ShowImageBehind;
                this.checkBoxWatermarkAspectRatio.IsChecked = this.page.Watermark.AspectRatio;
                this.checkBoxWatermarkImageStretch.IsChecked = this.page.Watermark.ImageStretch;
                this.checkBoxWatermarkImageTiling.IsChecked = this.page.Watermark.ImageTiling;
                // The factor is shown as text via ToString, so its format follows the current
                // culture.
                this.textBoxWatermarkImageMultipleFactor.Text = this.page.Watermark.ImageMultipleFactor.ToString();
                this.sliderWatermarkImageTransparency.Value = this.page.Watermark.ImageTransparency;
                // Starts at 0, so an alignment outside the nine listed cases selects BottomCenter.
                int index = 0;
                switch (this.page.Watermark.ImageAlignment)
                {
                    case System.Drawing.ContentAlignment.BottomCenter:
                        index = 0;
                        break;

                    case System.Drawing.ContentAlignment.BottomLeft:
                        index = 1;
                        break;

                    case System.Drawing.ContentAlignment.BottomRight:
                        index = 2;
                        break;

                    case System.Drawing.ContentAlignment.MiddleCenter:
                        index = 3;
                        break;

                    case System.Drawing.ContentAlignment.MiddleLeft:
                        index = 4;
                        break;

                    case System.Drawing.ContentAlignment.MiddleRight:
                        index = 5;
                        break;

                    case System.Drawing.ContentAlignment.TopCenter:
                        index = 6;
                        break;

                    case System.Drawing.ContentAlignment.TopLeft:
                        index = 7;
                        break;

                    case System.Drawing.ContentAlignment.TopRight:
                        index = 8;
                        break;
                }
                this.comboBoxWatermarkImageAlignment.SelectedIndex = index;
            }
            else
            {
                // Later visit: values come back by position, and each cast must match what
                // SaveState boxed; for example entry 7 comes from the slider's Value, so it is
                // cast to double.
                var saveState = (object[])this.editorPage.states[2];

                this.textBoxWatermarkText.Text = (string)saveState[0];
                this.intUpDownWatermarkAngle.Value = (int)saveState[1];
                this.checkBoxWatermarkEnabled.IsChecked = (bool?)saveState[2];
                this.checkBoxWatermarkRightToLeft.IsChecked = (bool?)saveState[3];
                this.checkBoxWatermarkShowBehind.IsChecked = (bool?)saveState[4];
                // The combo box selection is restored from the saved index in entry 5.
                this.comboBoxWatermarkImageAlignment.SelectedIndex = (int)saveState[5];
                this.textBoxWatermarkImageMultipleFactor.Text = (string)saveState[6];
                this.sliderWatermarkImageTransparency.Value = (double)saveState[7];
                this.checkBoxWatermarkAspectRatio.IsChecked = (bool?)saveState[8];
                this.checkBoxWatermarkShowImageBehind.IsChecked = (bool?)saveState[9];
                this.checkBoxWatermarkImageStretch.IsChecked = (bool?)saveState[10];
                this.checkBoxWatermarkImageTiling.IsChecked = (bool?)saveState[11];
                // The restored fields are the very objects stored in the snapshot, not clones.
                this.watermarkFont = (System.Drawing.Font)saveState[12];
                this.watermarkImage = (WriteableBitmap)saveState[13];
                this.watermarkColor = (ElledorBrush)saveState[14];
            }                                    
        }

        /// <summary>
        /// Removes this tab's buttons first so the host panel does not keep them when another tab
        /// is shown, then saves the snapshot.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this.editorPage.buttonsPanel.Children.Remove(this.buttonWatermarkFont);
            this.editorPage.buttonsPanel.Children.Remove(this.buttonWatermarkColor);
            this.editorPage.buttonsPanel.Children.Remove(this.buttonWatermarkImage);

            SaveState();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Event handler opening the font dialog.
        /// </summary>
        private void ButtonWatermarkFontClick(object sender, RoutedEventArgs e)
        {
            // Lazily creates the font dialog the first time the button is clicked.
            if (this.fontDialogWindow == null)
            {
                this.fontDialogWindow = new ElledorFontDialogWindow();
                this.fontDialogWindow.Closed += FontDialogClosed;
            }
            // Pre-fills the dialog with the current working font each time it is opened.
            this.fontDialogWindow.FontValue = this.watermarkFont;

            this.fontDialogWindow.Show();
        }

        /// <summary>
        /// Event handler modifying font.
        /// </summary>
        private void FontDialogClosed(object sender, EventArgs e)
        {
            // Cancelling leaves the previous working font in place.
            if (this.fontDialogWindow.DialogResult)
            {
                this.watermarkFont = this.fontDialogWindow.FontValue;
            }
        }

        /// <summary>
        /// Event handler opening the color dialog.
        /// </summary>
        private void ButtonWatermarkColorClick(object sender, RoutedEventArgs e)
        {
            if (this.colorDialog == null)
            {
                this.colorDialog = new ElledorColorDialogWindow();
                this.colorDialog.Closed += ColorDialogClosed;
            }
            // The dialog works with a Color, so the working brush is converted with
            // ElledorBrush.ToColor before showing.
            this.colorDialog.CurrentColor = ElledorBrush.ToColor(this.watermarkColor);

            this.colorDialog.Show();
        }

        /// <summary>
        /// Event handler applying the selected color.
        /// </summary>
        private void ColorDialogClosed(object sender, EventArgs e)
        {
            if (this.colorDialog.DialogResult)
            {
                // Only an accepted dialog changes the brush; the chosen color is wrapped in a new
                // solid brush.
                this.watermarkColor = new ElledorSolidBrush(this.colorDialog.NewColor);
            }
        }

        /// <summary>
        /// Event handler opening the image editor.
        /// </summary>
        private void ButtonWatermarkImageClick(object sender, RoutedEventArgs e)
        {
            if (this.simpleImageEditorWindow == null)
            {
                this.simpleImageEditorWindow = new ElledorSimpleImageEditorWindow();
                this.simpleImageEditorWindow.Closed += SimpleImageEditorClosed;
            }
            // Hands the current working bitmap to the editor so it opens on the image being
            // edited.
            this.simpleImageEditorWindow.Bitmap = this.watermarkImage;

            this.simpleImageEditorWindow.Show();
        }

        /// <summary>
        /// Event handler image modification.
        /// </summary>
        private void SimpleImageEditorClosed(object sender, EventArgs e)
        {
            // Keeps the edited bitmap only when the editor is accepted; otherwise the previous
            // image stays.
            if (this.simpleImageEditorWindow.DialogResult) this.watermarkImage = this.simpleImageEditorWindow.Bitmap;
        }

        #endregion
    }
}
