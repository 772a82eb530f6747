/*
 * Provides an image-valued entry row for a report parameter. The row holds a bordered picture
 * preview, an open button, a remove button and a "not assigned" check box. Value reads the
 * preview's current source unless the box is checked. The picture can come from a file picker,
 * from the key string of a chosen dropdown item, or from a stored string converted when the
 * control loads.
 */
namespace Stimulsoft.Report.Viewer.RT.Parameters.Value
{
    #region Using

    using System;
    using Windows.UI.Core;
    using Windows.UI.ViewManagement;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Imaging;
    using Windows.Storage.Pickers;
    using Windows.Storage;
    using Windows.Storage.Streams;
    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Report.RT.Exceptions;

    #endregion

    internal sealed partial class ElledorValueImageItemControl : UserControl, IElledorValueItemControl
    {
        #region IElledorValueItemControl

        public object Value
        {
            get
            {
                // A checked box gives null; so does any preview source that is not a
                // WriteableBitmap, including no picture at all.
                return checkBoxNotAssigned.IsChecked == true ? null : pictureBox.Source as WriteableBitmap;
            }
        }

        public ElledorRequestFromUserType RequestFromUserType
        {
            get
            {
                return ElledorRequestFromUserType.Image;
            }
        }
        #endregion

        #region Fields

        private string imageStr = null;
        private Image pictureBox;
        private Border border;
        private StackPanel panelContent;
        private ElledorButton btOpen;
        private ElledorButton btRemove;
        private ElledorCheckBox checkBoxNotAssigned;
        #endregion

        #region Methods.Init
        private void InitializeComponent()
        {
            Margin = new Thickness(0, 2, 0, 2);

            panelContent = new StackPanel { Orientation = Orientation.Horizontal };

            pictureBox = new Image();

            border = new Border
            {
                Width = 150,
                Height = 32,
                BorderThickness = new Thickness(1),
                Child = pictureBox,
                BorderBrush = (Brush)Windows.UI.Xaml.Application.Current.Resources["office15GlobalBorderBrush"],
                Background = Brushes.White
            };

            btOpen = new ElledorButton
            {
                FontFamily = new FontFamily("Segoe UI Symbol"),
                FontSize = 15,
                Content = new string('\xe188', 1),
                Width = 32
            };
            btOpen.Click += this.BtLoadImageVariableClick;

            btRemove = new ElledorButton
            {
                Width = 32,
                FontFamily = new FontFamily("Segoe UI Symbol"),
                FontSize = 15,
                Content = new string('\xe0d9', 1),
                Margin = new Thickness(1, 0, 3, 0)
            };
            btRemove.Click += this.BtRemoveImageVariableClick;

            checkBoxNotAssigned = new ElledorCheckBox
            {
                Content = ElledorLocalization.Get("Report", "NotAssigned", true),
            };
            checkBoxNotAssigned.Checked += this.CheckBoxNotAssignedChecked;
            checkBoxNotAssigned.Unchecked += this.CheckBoxNotAssignedChecked;

            panelContent.Children.Add(border);
            panelContent.Children.Add(btOpen);
            panelContent.Children.Add(btRemove);
            panelContent.Children.Add(checkBoxNotAssigned);

            Content = this.panelContent;
        }

        private void CheckBoxNotAssignedChecked(object sender, RoutedEventArgs e)
        {
              // One handler serves both Checked and Unchecked; IsChecked is a nullable bool, so
              // the buttons stay enabled when it is false or indeterminate.
              this.btRemove.IsEnabled = this.btOpen.IsEnabled = checkBoxNotAssigned.IsChecked != true;
        }
   
        private void BtRemoveImageVariableClick(object sender, RoutedEventArgs e)
        {
               // Clearing the source makes Value return null even while the check box is
               // unchecked.
               this.pictureBox.Source =  null;
        }

        private async void BtLoadImageVariableClick(object sender, RoutedEventArgs e)
        {
            // In the snapped view no picker is shown and the click does nothing.
            if (ApplicationView.Value != ApplicationViewState.Snapped)
            {
                try
                {
                    var picker = new FileOpenPicker();
                    picker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
                    picker.FileTypeFilter.Add(".png");
                    picker.FileTypeFilter.Add(".bmp");
                    picker.FileTypeFilter.Add(".jpg");
                    StorageFile file = await picker.PickSingleFileAsync();
                    if (file != null)
                    {
                        var stream = await file.OpenAsync(FileAccessMode.Read);
                        if (stream != null)
                        {
                            var imageSource = new WriteableBitmap(1, 1);
                            // The bitmap takes its decoded pixels from the opened file stream.
                            imageSource.SetSource(stream);
                            this.pictureBox.Source = imageSource;
                            stream.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in picking, opening or decoding is shown to the user rather than
                    // escaping this async void handler.
                    ElledorExceptionProvider.Show(ex);
                }
            }
        }

        private async void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            ElledorDialogInfoValue item = e.NewValue as ElledorDialogInfoValue;
            // A missing item or a null key counts as no value: the box is ticked only when it is
            // visible, otherwise the current picture stays.
            if (item == null || item.Key == null)
            {
                if (this.checkBoxNotAssigned.Visibility == Visibility.Visible) this.checkBoxNotAssigned.IsChecked = true;
            }
            else
            {
                this.pictureBox.Source = await ElledorImageConverter.StringToImageAsync((string)item.Key);
            }
        }
        #endregion

        private async void ElledorValueImageItemControlLoaded(object sender, RoutedEventArgs e)
        {
            this.pictureBox.Source = await ElledorImageConverter.StringToImageAsync(this.imageStr);
            // The stored string is cleared after use, so it is converted only once.
            this.imageStr = null;
        }

    }
}
