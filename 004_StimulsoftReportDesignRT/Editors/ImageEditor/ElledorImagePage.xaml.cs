/*
 * Lets the user load or clear a static bitmap for the image component. On navigation in, it
 * creates Open and Remove app-bar buttons and adds them to the editor page's shared buttons panel.
 * It then shows either the bitmap saved in states slot 0 or the component's Image. On leaving, it
 * removes those buttons, hides any header error and saves the current bitmap in states[0]. The
 * ImageGdi setter is the one place that keeps the picture box and its border in step with the
 * bitmap.
 */
using System;
using System.Collections.Generic;
using Windows.Storage;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Report.Design.RT.Editors.ImageEditor
{
	internal sealed partial class ElledorImagePage : Page
	{
		private ElledorImageEditorPage editorPage;
		private ElledorImage imageComp;

		private ElledorAppBarButton buttonOpen;
		private ElledorAppBarButton buttonRemove;

		private WriteableBitmap imageGdi;
		/// <summary>
		/// Null clears the picture and sets the border to zero thickness; any bitmap is shown with
		/// a one-pixel border.
		/// </summary>
		internal WriteableBitmap ImageGdi
		{
			get { return this.imageGdi; }
			set 
			{ 
				this.imageGdi = value;
				if (value == null)
				{
					this.pictureBoxImage.Source = null;
					this.borderImage.BorderThickness = new Thickness(0);
				}
				else
				{
					this.borderImage.BorderThickness = new Thickness(1);
					this.pictureBoxImage.Source = this.imageGdi;
				}
			}
		}
		
		
		public ElledorImagePage()
		{
			this.InitializeComponent();
		}
		
		private void Localize()
		{
			AutomationProperties.SetName(buttonOpen, ElledorLocalization.GetEx("Buttons", "Open"));
			AutomationProperties.SetName(buttonRemove, ElledorLocalization.GetEx("Buttons", "Remove"));
		}
		
		protected override void OnNavigatedTo(NavigationEventArgs e)
		{
			var parms = (object[])e.Parameter;
			this.editorPage = (ElledorImageEditorPage)parms[0];
			this.imageComp = (ElledorImage)parms[2];

			// New buttons are built on each visit because OnNavigatedFrom takes them out of the
			// shared panel again.
			this.buttonOpen = new ElledorAppBarButton()
                {
                    Margin = new Thickness(50, 0, 10, 0),
		            Content = "\uE188"
                };
            
	        this.buttonRemove = new ElledorAppBarButton()
                {
                    Content = "\uE106"
                };

			this.buttonOpen.Click += this.ButtonOpenClick;
            this.buttonRemove.Click += this.ButtonRemoveClick;

			this.Localize();
			this.editorPage.buttonsPanel.Children.Add(this.buttonOpen);
	        this.editorPage.buttonsPanel.Children.Add(this.buttonRemove);


			// A saved state wins over the component image, so a null saved after Remove stays null
			// instead of falling back to imageComp.Image.
			if (this.editorPage.states[0] != null)
			{
				var states = (object[])editorPage.states[0];
		        this.ImageGdi = states[0] as WriteableBitmap;
			}
			else
			{
		        this.ImageGdi = this.imageComp.Image;
			}
		}

		protected override void OnNavigatedFrom(NavigationEventArgs e)
		{
			base.OnNavigatedFrom(e);

			this.editorPage.buttonsPanel.Children.Remove(this.buttonRemove);
			this.editorPage.buttonsPanel.Children.Remove(this.buttonOpen);
			// Clears any error left by a failed open so it does not stay visible after leaving
			// this page.
			this.editorPage.headerControl.HideError();

			this.editorPage.states[0] = new object[] { this.imageGdi };
		}

		private async void ButtonOpenClick(object sender, RoutedEventArgs e)
		{
			// The picker is only shown when the app view is not snapped; in the snapped state the
			// click does nothing.
			if (ApplicationView.Value != ApplicationViewState.Snapped)
			{
				try
				{
					var fileOpenPicker = new Windows.Storage.Pickers.FileOpenPicker()
					{
						SuggestedStartLocation = Windows.Storage.Pickers.PickerLocationId.PicturesLibrary
					};
					fileOpenPicker.FileTypeFilter.Add(".png");
					fileOpenPicker.FileTypeFilter.Add(".bmp");
					fileOpenPicker.FileTypeFilter.Add(".jpg");
					
					var file = await fileOpenPicker.PickSingleFileAsync();
					// A cancelled picker returns null and leaves the current image as it was.
					if (file != null)
					{
						var stream = await file.OpenAsync(FileAccessMode.Read);
						if (stream != null)
						{
							// The 1x1 size only satisfies the constructor; SetSource loads the
							// picked file's image into the bitmap.
							var image = new WriteableBitmap(1, 1);
							image.SetSource(stream);
							this.ImageGdi = image;
							stream.Dispose();
						}
					}
				}
				catch (Exception ex)
				{
					// A failure while picking, opening or loading shows the exception message in
					// the editor page's header.
					this.editorPage.headerControl.ShowError(ex.Message);
				}
			}
		}

		private void ButtonRemoveClick(object sender, RoutedEventArgs e)
		{
			// Removal only clears the page's bitmap; the null is saved into states[0] when the
			// page is left.
			this.ImageGdi = null;
		}
	}
}
