/*
 * A dialog for choosing a single image. It shows a WriteableBitmap in an image control, can load
 * it from a .png, .bmp or .jpg file picked by the user, and can clear it. Open and Remove both
 * assign through the Bitmap property, which keeps the field and the control's Source in step. OK
 * only sets DialogResult to true and leaves the chosen image in Bitmap. Cancel closes the window.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using System;
using Windows.ApplicationModel.Core;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Design.RT.Editors
{
    #region ElledorSimpleImageEditorWindow
    internal sealed partial class ElledorSimpleImageEditorWindow : ElledorWindow
    {
        #region Fields
        /// <summary>
        /// Backing field for Bitmap; it stays null until an image is loaded and is null again after
        /// Remove.
        /// </summary>
        private WriteableBitmap bitmap;
        #endregion

        #region Properties
        public WriteableBitmap Bitmap
        {
            get
            {
                return this.bitmap;
            }
            set
            {
                this.bitmap = value;
                // The preview follows every assignment, so setting null also blanks the image
                // control.
                this.imageControl.Source = this.bitmap;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the window title and the accessible names of the four buttons from the localization
        /// tables; called once from the constructor.
        /// </summary>
        private void Localize()
        {
            this.Title = ElledorLocalization.Get("PropertyMain", "Image");

            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel", 0));
            AutomationProperties.SetName(this.buttonOpen, ElledorLocalization.Get("Buttons", "Open"));
            AutomationProperties.SetName(this.buttonRemove, ElledorLocalization.Get("Buttons", "Remove"));
        }
        #endregion

        #region Handlers
        private void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private async void ButtonOpenClick(object sender, RoutedEventArgs e)
        {
            StorageFile file;
        	FileOpenPicker openPicker;

            // The picker is only shown when the view is not snapped; in snapped state the click
            // does nothing.
            if (ApplicationView.Value != Windows.UI.ViewManagement.ApplicationViewState.Snapped)
            {
                try
                {
                    openPicker = new FileOpenPicker();
                    openPicker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
                    openPicker.FileTypeFilter.Add(".png");
                    openPicker.FileTypeFilter.Add(".bmp");
                    openPicker.FileTypeFilter.Add(".jpg");

                    // Returns null when the user dismisses the picker, and the current image is
                    // then kept.
                    file = await openPicker.PickSingleFileAsync();

                    if (file != null)
                    {
                        IRandomAccessStream str = await file.OpenAsync(FileAccessMode.Read);

                        if (str != null)
                        {
                            // SetSource loads the opened file's image into this bitmap.
                            WriteableBitmap bitmap = new WriteableBitmap(1, 1);
                            bitmap.SetSource(str);

                            // Assigned through the property rather than the field so the preview
                            // is refreshed too.
                            this.Bitmap = bitmap;

                            str.Dispose();
                        }
                    }
                }
                catch { }
            }
                      
            return;
        }

        private void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            // Goes through the property, so the preview is emptied along with the field.
            this.Bitmap = null;
        }
        #endregion

        #region Constructor
        public ElledorSimpleImageEditorWindow()
        {
            this.InitializeComponent();

            // In the XAML designer the constructor stops after loading the layout and skips
            // centering and localization.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;            

            this.ShowInCenter = true;
            Localize();
        }
        #endregion
    }
    #endregion
}
