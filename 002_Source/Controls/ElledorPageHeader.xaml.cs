/*
 * Code-behind for a page header that shows an uppercased title, an error banner across the header
 * grid, and a back button shown only when the owning page's frame can go back. The error banner is
 * built on the first ShowError call, added to rootGrid, and then reused by later calls to show or
 * hide it.
 */
using System;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Core;

namespace Stimulsoft.Controls.RT.Controls
{
    public sealed partial class ElledorPageHeader
	{
		/// <summary>
		/// Tracks whether the banner is shown; false also keeps HideError from touching a banner
		/// that was never built.
		/// </summary>
		private bool isErrorVisible;
		private readonly ElledorPageBase page;

        private Border headerBorder;
        private TextBlock headerLabel;

        public ElledorPageHeader(ElledorPageBase page)
        {
            this.page = page;
            this.InitializeComponent();
            this.Loaded += this.ThisLoaded;
        }

        public string Title
        {
            // A null value throws on ToUpperInvariant.
            set { labelHeader.Text = value.ToUpperInvariant(); }            
        }

        public void ShowError(string message)
        {
            if (headerBorder == null)
            {
                headerLabel = new TextBlock
                {
                    Margin = new Thickness(6, 3, 6, 3),
                    FontSize = 15
                };

                headerBorder = new Border
                {
                    MinHeight = 30,
                    Background = (Brush) Application.Current.Resources["Office15ErrorBackground"],
                    BorderBrush = (Brush) Application.Current.Resources["Office15ErrorBorderBrush"],
                    BorderThickness = new Thickness(0, 1, 0, 1),
                    IsHitTestVisible = false,
                    VerticalAlignment = VerticalAlignment.Center,
                    Child = headerLabel
                };

                // Spans both columns of rootGrid so the banner covers the full header width.
                headerBorder.SetValue(Grid.ColumnSpanProperty, 2);
                rootGrid.Children.Add(headerBorder);
            }

            headerLabel.Text = message;
            headerBorder.Visibility = Visibility.Visible;
            isErrorVisible = true;
        }

        public void HideError()
        {
            if (!isErrorVisible) return;
            headerBorder.Visibility = Visibility.Collapsed;
            isErrorVisible = false;
        }

		#region Methods.Helper
		void ThisLoaded(object sender, RoutedEventArgs e)
		{
			// Detaches itself so the back-button check runs on the first load only.
			Loaded -= ThisLoaded;
			if (page != null && page.Frame != null)
			{
				BackButton.Visibility = page.Frame.CanGoBack ? Visibility.Visible : Visibility.Collapsed;
			}
		}
		#endregion
	}
}
