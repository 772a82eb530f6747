/*
 * Preview page that renders the designer's report into one viewer control, held in static fields
 * and shared by every page instance. On arrival it locks the designer and shows a progress ring
 * while BuildAsync works. BuildAsync creates the viewer once, with a ribbon group holding a button
 * back to the designer, inserts it into the page grid, renders the report and hands it to the
 * viewer. Share and printing are then registered. Leaving undoes this: it unregisters the viewer,
 * empties the report and rendered pages, forces garbage collection, removes the viewer, restores
 * and unlocks the designer and resets the ribbon. Collect frees the shared viewer only when it
 * holds no report.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Viewer.RT;
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Report.Design.RT.Preview
{
    internal sealed partial class ElledorPreviewPage : ElledorPageBase
    {
        private static ElledorViewerControl viewerControl = null;
        private static TextBlock designerButtonLabel = null;
        private static RibbonGroup groupDesigner = null;

        private ElledorDesignerControl designerControl;
        private ElledorDesignerRightPanelState lastState;

        public ElledorPreviewPage()
        {
            this.InitializeComponent();
            // Required caching keeps the instance alive in the frame, so navigating to this page
            // again reuses it instead of building a new one.
            this.NavigationCacheMode = NavigationCacheMode.Required;
        }

        internal static void LocalizeInternal()
        {
            // The label and group are created together in BuildAsync and cleared together in
            // Collect. A null label therefore means there is nothing yet to relabel.
            if (designerButtonLabel == null) return;

            designerButtonLabel.Text = ElledorLocalization.Get("NavigatorRT", "GotoDesigner");
            groupDesigner.Header = ElledorLocalization.Get("FormDesigner", "title");
        }

        internal static void Collect()
        {
            if (viewerControl == null) return;
            // A viewer still holding a report is in use and is kept. OnNavigatedFrom sets Report
            // to null, which makes the viewer collectable after the page is left.
            if (viewerControl.Report != null) return;

            viewerControl.Dispose();
            viewerControl = null;
            designerButtonLabel = null;
            groupDesigner = null;
        }

        /// <summary>
        /// Returns the button content and passes the caption back through the ref parameter so
        /// LocalizeInternal can change its text later. The label's top margin of 50 places it below
        /// the image.
        /// </summary>
        private static Grid CreateButtonContent(ref TextBlock label)
        {
            var image = new Image
            {
                Margin = new Thickness(0, 7, 0, 0),
                Source = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/Designer.png", UriKind.RelativeOrAbsolute)),
                Stretch = Stretch.None,
                VerticalAlignment = VerticalAlignment.Top
            };

            label = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Top,
                TextAlignment = TextAlignment.Center,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(4, 50, 4, 0),
                Text = ElledorLocalization.Get("NavigatorRT", "GotoDesigner")
            };
                        
            var grid = new Grid();
            grid.Children.Add(image);
            grid.Children.Add(label);

            return grid;
        }
        
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            this.designerControl = (ElledorDesignerControl)e.Parameter;
            this.lastState = this.designerControl.SaveRightPanelState();
            this.designerControl.LockDesignerControl();

            this.progressRing.Visibility = Visibility.Visible;
            this.progressRing.IsActive = true;
            await this.BuildAsync();
            this.progressRing.Visibility = Visibility.Collapsed;
            this.progressRing.IsActive = false;

            // BuildAsync has set viewerControl by this point, so these calls act on the shared
            // viewer.
            viewerControl.RegisterShare();
            viewerControl.RegisterPrintingToTheSettingsPane();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            if (viewerControl != null)
            {
                viewerControl.UnregisterPrintingToTheSettingsPane();
                viewerControl.UnregisterShare();
                viewerControl.Report = null;
            }

            // Clearing the rendered pages drops the render output. The collect, wait, collect
            // sequence lets objects released by finalizers be reclaimed in the second pass.
            this.designerControl.Report.RenderedPages.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            // BuildAsync inserted the viewer at index 0, so a grid with more than its own child
            // has the viewer at index 0.
            if (this.pageGrid.Children.Count > 1) this.pageGrid.Children.RemoveAt(0);

            this.designerControl.LoadRightPanelState(this.lastState);
            this.designerControl.UnlockDesignerControl();

            // Leaving through the designer button is a Back navigation. Any other departure also
            // steps the designer frame back.
            if (e.NavigationMode != NavigationMode.Back) this.designerControl.rootFrame.GoBack();
            // Returns the ribbon main menu to its first tab.
            this.designerControl.MainMenuPanelService.mainMenu.RootTabControl.SelectedIndex = 0;
        }
        
        private async Task BuildAsync()
        {
            var report = this.designerControl.Report;

            // The viewer is built only once and reused on later visits. After Collect disposes it,
            // the next visit builds a new one.
            if (viewerControl == null)
            {
                viewerControl = new ElledorViewerControl
                {
                    IntegratePrintToTheSettingsPane = false
                };

                var designerButton = new RibbonButton
                {
                    Margin = new Thickness(4, 0, 4, 0),
                    VerticalAlignment = VerticalAlignment.Center,
                    VerticalContentAlignment = VerticalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Stretch,
                    MaxWidth = 110,
                    Height = 92,
                    Content = CreateButtonContent(ref designerButtonLabel)
                };
                designerButton.Click += this.DesignerButtonClick;

                var group = new RibbonGroup
                {
                    Header = ElledorLocalization.Get("FormDesigner", "title"),
                    Content = designerButton
                };
                groupDesigner = group;

                viewerControl.ToolbarPanel.Children.Insert(0, groupDesigner);
            }

            this.pageGrid.Children.Insert(0, viewerControl);
            await Task.Delay(50);

            // With no report in the designer the viewer is emptied and nothing is rendered.
            if (report != null)
            {
                await report.RenderAsync();

                viewerControl.Report = report;
            }
            else
            {
                viewerControl.Report = null;
            }
        }

        private void DesignerButtonClick(object sender, RoutedEventArgs e)
        {
            // This back navigation reaches OnNavigatedFrom with NavigationMode.Back, so no second
            // GoBack is made there.
            this.designerControl.rootFrame.GoBack();
        }
    }
}
