/*
 * Builds and drives a ribbon tab for managing the pages of the designer's report: adding,
 * duplicating, deleting, reordering, loading, saving and setting up pages. The tab is registered
 * in the constructor, but its content is built lazily the first time the tab is selected; that
 * build creates the ribbon buttons and a grid view bound, through a CollectionViewSource, to an
 * observable list of page elements. The list mirrors DesignerControl.Report.Pages index for index,
 * so each handler that adds, removes or moves a page changes both in step and then moves the
 * grid's selection. The selection-changed handler sets the report's current page, swaps the page
 * view shown in the designer and refreshes the button states, while Lock mutes that handler during
 * internal rearranging and NeedUpdatePages defers a rebuild until the panel is activated.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.MessageBox;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Controls;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Stimulsoft.Report.RT.Exceptions;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base.RT.Extensions;

namespace Stimulsoft.Report.Design.RT.Panels
{
    /// <summary>
    /// Contains methods and properties to work with the Page panel.
    /// </summary>
    internal sealed class ElledorPagesPanelService : ElledorPanelService
    {
        /// <summary>
        /// Contextual ribbon tab owned by this service; it exists from construction, while its
        /// content is only created on first selection.
        /// </summary>
        private readonly RibbonMainTabControlItem pagesContextualTabControl;
        /// <summary>
        /// Null until BuildAsync runs, so several methods use it as the "tab has been built" test.
        /// </summary>
        internal ElledorGridView pagesGridView;
        private RibbonGroup ribbonBarPages;
        private RibbonButton buttonNewPage;
        private RibbonButton buttonDublicatePage;
        private RibbonButton buttonDeletePage;
        private RibbonButton buttonPageSave;
        private RibbonButton buttonPageLoad;
        private RibbonButton buttonPageMoveLeft;
        private RibbonButton buttonPageMoveRight;
        private RibbonButton buttonPageSetup;
        private TextBlock buttonNewPageLabel;
        private TextBlock buttonDublicatePageLabel;
        private TextBlock buttonDeletePageLabel;
        private TextBlock buttonPageSaveLabel;
        private TextBlock buttonPageLoadLabel;
        private TextBlock buttonPageMoveLeftLabel;
        private TextBlock buttonPageMoveRightLabel;
        private TextBlock buttonPageSetupLabel;
        /// <summary>
        /// Wraps the pages collection as the grid view's items source, so inserts, removals and
        /// moves in pages show up in the grid without rebinding.
        /// </summary>
        private CollectionViewSource itemsCVS;
        /// <summary>
        /// Kept in the same order as Report.Pages, so a grid index is also a report page index;
        /// null until the tab is built.
        /// </summary>
        internal ObservableCollection<ElledorPageElement> pages;
        /// <summary>
        /// While true, PagesGridViewSelectionChanged returns at once, so selection changes made by
        /// this class do not rebuild the page view or re-enter the handler.
        /// </summary>
        internal bool Lock;
        /// <summary>
        /// Set when UpdatePages is called while the panel is not active; OnActivate clears it and
        /// performs the deferred rebuild.
        /// </summary>
        private bool NeedUpdatePages;

        /// <summary>
        /// Creates a new object of the ElledorPagesPanelService type.
        /// </summary>
        /// <param name="designerControl">DesignerControl form where the panel is located.</param>
        public ElledorPagesPanelService(ElledorDesignerControl designerControl) : base(designerControl)
        {
            // Tag points back to this service so the tab can be traced to its owner.
            this.pagesContextualTabControl = new RibbonMainTabControlItem {Tag = this};
            // The handler unsubscribes itself on first use, so the tab's content is built once
            // only.
            this.pagesContextualTabControl.SelectedItem += PagesContextualTabControlSelectedItem;
            // The tab is added to the main ribbon now, with no content yet.
            this.DesignerControl.MainMenuPanelService.mainMenu.AddRibbonlTab(this.pagesContextualTabControl);
        }

        /// <summary>
        /// The tab header is always localized; the button labels only exist after BuildAsync, and
        /// ribbonBarPages being null marks that they have not been created, so the method stops
        /// there. BuildAsync calls it again once the labels exist.
        /// </summary>
        public override void Localize()
        {
            pagesContextualTabControl.Header = ElledorLocalization.Get("Components", "ElledorPage", true).ToUpper();
            if (this.ribbonBarPages == null) return;
            this.ribbonBarPages.Header = ElledorLocalization.Get("FormDictionaryDesigner", "Actions", true);
            this.buttonNewPageLabel.Text = ElledorLocalization.Get("MainMenu", "menuFilePageNew", true);
            this.buttonDublicatePageLabel.Text = ElledorLocalization.Get("Buttons", "Duplicate", true);
            this.buttonDeletePageLabel.Text = ElledorLocalization.Get("MainMenu", "menuFilePageDelete", true);
            this.buttonPageSaveLabel.Text = ElledorLocalization.Get("MainMenu", "menuFilePageSaveAs", true);
            this.buttonPageLoadLabel.Text = ElledorLocalization.Get("MainMenu", "menuFilePageOpen", true);
            this.buttonPageMoveLeftLabel.Text = ElledorLocalization.Get("Buttons", "MoveLeft", true);
            this.buttonPageMoveRightLabel.Text = ElledorLocalization.Get("Buttons", "MoveRight", true);
            this.buttonPageSetupLabel.Text = ElledorLocalization.Get("MainMenu", "menuFilePageSetup", true);
        }

        /// <summary>
        /// Recomputes which buttons are enabled from the report's page count and the grid's
        /// selection; before the tab is built the buttons do not exist, so it returns early.
        /// </summary>
        internal void UpdateButtons()
        {
            if (this.pagesGridView == null) return;
            var report = this.DesignerControl.Report;
            if (report == null)
            {
                this.buttonNewPage.IsEnabled = false;
                this.buttonDublicatePage.IsEnabled = false;
                this.buttonDeletePage.IsEnabled = false;
                this.buttonPageSave.IsEnabled = false;
                this.buttonPageLoad.IsEnabled = false;
                this.buttonPageMoveLeft.IsEnabled = false;
                this.buttonPageMoveRight.IsEnabled = false;
                this.buttonPageSetup.IsEnabled = false;
            }
            else
            {
                // Page count is read from the report, not from the grid's list, though both are
                // kept equal.
                var pagesCount = report.Pages.Count;
                var selectedIndex = this.pagesGridView.SelectedIndex;

                this.buttonNewPage.IsEnabled = true;
                this.buttonDublicatePage.IsEnabled = true;
                // Delete needs at least two pages, so the report is always left with one page or
                // more.
                this.buttonDeletePage.IsEnabled = pagesCount > 1;
                this.buttonPageSave.IsEnabled = true;
                this.buttonPageLoad.IsEnabled = true;
                this.buttonPageSetup.IsEnabled = true;

                // Example with three pages: selection 0 enables only Move Right, selection 2
                // enables only Move Left, selection 1 enables both; with one page neither is
                // enabled.
                if (pagesCount < 2)
                {
                    this.buttonPageMoveLeft.IsEnabled = false;
                    this.buttonPageMoveRight.IsEnabled = false;
                }
                else
                {
                    this.buttonPageMoveLeft.IsEnabled = selectedIndex > 0;
                    this.buttonPageMoveRight.IsEnabled = selectedIndex < pagesCount - 1;
                }
            }
        }

        /// <summary>
        /// Builds the icon-and-label content of the small stacked buttons; the label comes back
        /// through the out parameter so Localize can fill in its text later. Hit testing is turned
        /// off so taps reach the button rather than its content.
        /// </summary>
        private static StackPanel CreateButtonHorContent(out TextBlock label, string imageName)
        {
            // Horizontal panel with the image first and the label after it.
            var panel = new StackPanel
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                Orientation = Orientation.Horizontal,
                IsHitTestVisible = false
            };
            // Image loaded from the app package's Pages images folder by file name.
            var image = new Image
            {
                Source = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/Pages/" + imageName, UriKind.RelativeOrAbsolute)),
                HorizontalAlignment = HorizontalAlignment.Center,
                Stretch = Stretch.None,
                Margin = new Thickness(2, 0, 6, 0)
            };

            label = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                TextAlignment = TextAlignment.Center
            };

            panel.Children.Add(image);
            panel.Children.Add(label);

            return panel;
        }

        /// <summary>
        /// Builds the content of the large buttons: image and label share one grid cell, and the
        /// label's top margin of 50 places it under the image.
        /// </summary>
        private static Grid CreateButtonVertContent(out TextBlock label, string imageName, Thickness imageMarg)
        {
            var image = new Image
            {
                Source = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/Pages/" + imageName, UriKind.RelativeOrAbsolute)),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Top,
                Stretch = Stretch.None,
                Margin = imageMarg
            };

            // Wrapping lets longer localized labels flow onto more lines within the button's
            // 90-pixel MaxWidth.
            label = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Top,
                TextWrapping = TextWrapping.Wrap,
                TextAlignment = TextAlignment.Center,
                Margin = new Thickness(3, 50, 3, 0)
            };

            // Hit testing is off so the whole button surface handles the click.
            var grid = new Grid { IsHitTestVisible = false };

            grid.Children.Add(image);
            grid.Children.Add(label);

            return grid;
        }

        /// <summary>
        /// Creates the tab's content in order: grid view, bound page list, buttons, layout, labels,
        /// page list fill, then the selection handler. The handler is attached only after
        /// BuildReport has filled the list and selected index 0, so that initial selection does not
        /// reach it.
        /// </summary>
        private async Task BuildAsync(Grid grid)
        {
            this.pagesGridView = new ElledorGridView();
            this.pagesGridView.Style = Application.Current.Resources["ToolboxPanelGridViewStyle"] as Style;
            this.pagesGridView.SelectionMode = ListViewSelectionMode.Single;
            this.pagesGridView.VerticalAlignment = VerticalAlignment.Center;
            // Hidden until the selection handler on the tab has finished the build and shows it.
            this.pagesGridView.Visibility = Visibility.Collapsed;
            this.pagesGridView.IsItemClickEnabled = false;
            // The caller's grid has an Auto column 0 for the ribbon group and a Star column 1, so
            // the page thumbnails take the remaining width.
            this.pagesGridView.SetValue(Grid.ColumnProperty, 1);

            // Assigning pages here makes BuildReport take its list-filling branch from now on.
            this.pages = new ObservableCollection<ElledorPageElement>();
            this.itemsCVS = new CollectionViewSource { Source = this.pages };
            var itemSourceBinding = new Binding { Source = this.itemsCVS };
            // Binding through the CollectionViewSource rather than to the collection directly; the
            // grid follows changes to pages.
            this.pagesGridView.SetBinding(ItemsControl.ItemsSourceProperty, itemSourceBinding);

            // Buttons start disabled; UpdateButtons enables them once a report and its pages are
            // known.
            this.buttonNewPage = new RibbonButton
            {
                 MinWidth = 120,
                 Height = 30,
                 IsEnabled = false,
                 HorizontalContentAlignment = HorizontalAlignment.Left,
                 Content = CreateButtonHorContent(out this.buttonNewPageLabel,"NewPage.png")
            };
            this.buttonNewPage.Click += this.ButtonNewPageClick;

            this.buttonDublicatePage = new RibbonButton
            {
                MinWidth = 120,
                Height = 30,
                Margin= new Thickness(0d,2d,0d,2d),
                IsEnabled = false,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Content =
                    CreateButtonHorContent(out this.buttonDublicatePageLabel, "DuplicatePage.png")
            };
            this.buttonDublicatePage.Click += this.ButtonDublicatePageClick;

            this.buttonDeletePage = new RibbonButton
            {
                MinWidth = 120,
                Height = 30,
                IsEnabled = false,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Content = CreateButtonHorContent(out this.buttonDeletePageLabel,"DeletePage.png")
            };
            this.buttonDeletePage.Click += this.ButtonDeletePageClick;

            // New, duplicate and delete are stacked vertically in one column of the ribbon group.
            var panelNewDublicateDelete = new StackPanel {VerticalAlignment = VerticalAlignment.Center};
            panelNewDublicateDelete.Children.Add(this.buttonNewPage);
            panelNewDublicateDelete.Children.Add(this.buttonDublicatePage);
            panelNewDublicateDelete.Children.Add(this.buttonDeletePage);

            this.buttonPageLoad = new RibbonButton
            {
                VerticalContentAlignment = VerticalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center,
                MaxWidth = 90,
                Height = 92,
                Content = CreateButtonVertContent(out this.buttonPageLoadLabel, "OpenPage.png", new Thickness(0, 5, 0, 0))
            };
            this.buttonPageLoad.Click += this.ButtonPageLoadClick;

            this.buttonPageSave = new RibbonButton
            {
                VerticalContentAlignment = VerticalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center,
                MaxWidth = 90,
                Height = 92,
                Content = CreateButtonVertContent(out this.buttonPageSaveLabel, "SavePageAs.png", new Thickness(0, 5, 0, 0))
            };
            this.buttonPageSave.Click += this.ButtonPageSaveClick;

            this.buttonPageMoveLeft = new RibbonButton
            {
                VerticalContentAlignment = VerticalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center,
                MaxWidth = 90,
                Height = 92,
                Content = CreateButtonVertContent(out this.buttonPageMoveLeftLabel, "MoveLeft.png", new Thickness(0, 5, 0, 0))
            };
            this.buttonPageMoveLeft.Click += this.ButtonPageMoveLeftClick;

            this.buttonPageMoveRight = new RibbonButton
            {
                VerticalContentAlignment = VerticalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center,
                MaxWidth = 90,
                Height = 92,
                Content = CreateButtonVertContent(out this.buttonPageMoveRightLabel, "MoveRight.png", new Thickness(0, 5, 0, 0))
            };
            this.buttonPageMoveRight.Click += this.ButtonPageMoveRightClick;

            this.buttonPageSetup = new RibbonButton
            {
                VerticalContentAlignment = VerticalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center,
                MaxWidth = 90,
                Height = 92,
                Content = CreateButtonVertContent(out this.buttonPageSetupLabel, "PageSetup.png", new Thickness(0, 4, 0, 0))
            };
            this.buttonPageSetup.Click += this.ButtonPageSetupClick;

            var rvs1 = new RibbonVerticalSeparator { Margin = new Thickness(3, 4, 3, 4) };
            var rvs2 = new RibbonVerticalSeparator { Margin = new Thickness(3, 4, 3, 4) };
            var rvs3 = new RibbonVerticalSeparator { Margin = new Thickness(3, 4, 3, 4) };

            // Left to right: the stacked buttons, then load/save, move left/right and setup,
            // divided by vertical separators.
            var panelPageLoadSaveMove = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(4, 0, 4, 0)
            };
            panelPageLoadSaveMove.Children.Add(panelNewDublicateDelete);
            panelPageLoadSaveMove.Children.Add(rvs1);
            panelPageLoadSaveMove.Children.Add(this.buttonPageLoad);
            panelPageLoadSaveMove.Children.Add(this.buttonPageSave);
            panelPageLoadSaveMove.Children.Add(rvs2);
            panelPageLoadSaveMove.Children.Add(this.buttonPageMoveLeft);
            panelPageLoadSaveMove.Children.Add(this.buttonPageMoveRight);
            panelPageLoadSaveMove.Children.Add(rvs3);
            panelPageLoadSaveMove.Children.Add(this.buttonPageSetup);

            this.ribbonBarPages = new RibbonGroup { Content = panelPageLoadSaveMove };

            grid.Children.Add(this.ribbonBarPages);
            grid.Children.Add(this.pagesGridView);
            // Labels are filled now that every TextBlock has been created.
            this.Localize();

            // pages is already non-null here, so BuildReport refills the list from the report and
            // does not use the navigator page argument.
            this.BuildReport(this.DesignerControl.CurrentDesignerPage);
            this.pagesGridView.SelectionChanged += this.PagesGridViewSelectionChanged;
            // Yields for 50 ms before the caller continues.
            await Task.Delay(50);
        }

        /// <summary>
        /// Builds a report.
        /// </summary>
        /// <param name="navigatorPage">Report Page.</param>
        internal void BuildReport(ElledorDesignerPage navigatorPage)
        {
            // Before the tab is built there is no page list, so only the report's current page is
            // shown in the given navigator page; after the build, the list is rebuilt from all
            // report pages instead.
            if (this.pages == null)
            {
                if (this.DesignerControl.Report == null) return;

                var page = this.DesignerControl.Report.GetCurrentPage();
                this.DesignerControl.CurrentPageViewControl = new ElledorPageViewControl(this.DesignerControl, page);
                navigatorPage.Content = this.DesignerControl.CurrentPageViewControl;
            }
            else
            {
                // Clearing happens before the report check, so when the report is gone the grid is
                // left empty.
                this.pages.Clear();
                if (this.DesignerControl.Report == null) return;

                foreach (var page in this.DesignerControl.Report.Pages)
                {
                    var pageElement = new ElledorPageElement(page);
                    this.pages.Add(pageElement);
                }

                // Selecting the first page hands it to PagesGridViewSelectionChanged when that
                // handler is attached and the selection changes.
                this.pagesGridView.SelectedIndex = 0;
                this.UpdateButtons();
            }
        }

        /// <summary>
        /// Updates the list of pages.
        /// </summary>
        public void UpdatePages()
        {
            // Nothing to update before the tab is built.
            if (this.pages == null) return;
            // An inactive panel only records that an update is pending; OnActivate performs it.
            if (!this.IsActivate)
                this.NeedUpdatePages = true;
            else
            {
                // Lock keeps the clear-and-refill below from triggering the selection handler and
                // rebuilding the page view.
                this.Lock = true;

                var index = 0;
                // The selected page object is remembered rather than its index, so the selection
                // follows the page if the report's order changed. Example: list A, B, C with B
                // selected and report now A, C, B gives index 2. If the page is no longer in the
                // report, index stays 0.
                var page = this.pages[this.pagesGridView.SelectedIndex].Page;
                this.pages.Clear();
                var c = 0;
                foreach (var p in this.DesignerControl.Report.Pages)
                {
                    var pageElement = new ElledorPageElement(p);
                    this.pages.Add(pageElement);
                    if (page == p) index = c;
                    c++;
                }

                this.pagesGridView.SelectedIndex = index;
                this.Lock = false;
            }
        }

        /// <summary>
        /// Runs any page-list rebuild that was deferred while the panel was inactive.
        /// </summary>
        public override void OnActivate()
        {
            base.OnActivate();            
            if (this.NeedUpdatePages)
            {
                this.NeedUpdatePages = false;
                this.UpdatePages();
            }
        }
        #region Events

        /// <summary>
        /// Runs only on the first selection of the tab because it removes itself; it shows a
        /// progress ring while BuildAsync creates the content.
        /// </summary>
        private async void PagesContextualTabControlSelectedItem(object sender, EventArgs e)
        {
            this.pagesContextualTabControl.SelectedItem -= PagesContextualTabControlSelectedItem;
                        
            var grid = new Grid();
            // Column 0 sizes to the ribbon group and column 1 takes the remaining width for the
            // page grid.
            grid.ColumnDefinitions.AddToGrid(1, GridUnitType.Auto);
            grid.ColumnDefinitions.AddToGrid(1, GridUnitType.Star);

            this.pagesContextualTabControl.Content = grid;

            var progress = new ProgressRing
            {
                Style = Application.Current.Resources["ElledorProgressRingStyle"] as Style
            };
            // The ring spans both columns so it covers the whole tab while building.
            progress.SetValue(Grid.ColumnSpanProperty, 2);
            grid.Children.Add(progress);

            await this.BuildAsync(grid);

            // After the build, buttons get their real state, the grid is shown and the ring is
            // removed and stopped.
            this.UpdateButtons();
            this.pagesGridView.Visibility = Visibility.Visible;
            grid.Children.Remove(progress);
            progress.IsActive = false;
        }

        /// <summary>
        /// Makes the designer show the page selected in the grid, keeping Report.CurrentPage equal
        /// to the grid index.
        /// </summary>
        private void PagesGridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.Lock) return;

            // When items exist but none is selected, the first item is selected under Lock so the
            // nested event is ignored, and this call then goes on with that first page.
            if (this.pagesGridView.Items.Count > 0 && this.pagesGridView.SelectedItem == null && this.DesignerControl.Report != null)
            {
                this.Lock = true;
                this.pagesGridView.SelectedIndex = 0;
                this.Lock = false;
            }

            // With no selection, the designer's page view is cleared and the selected objects
            // become a one-element array holding null.
            if (this.pagesGridView.SelectedItem == null)
            {
                this.DesignerControl.CurrentPageViewControl = null;
                if (this.DesignerControl.CurrentDesignerPage != null)
                    this.DesignerControl.CurrentDesignerPage.Content = null;
                this.DesignerControl.SelectedObjects = new object[] { null };
            }
            else
            {
                // A new page view is created for the selected page each time the selection
                // changes.
                var page = this.pages[this.pagesGridView.SelectedIndex].Page;
                this.DesignerControl.Report.CurrentPage = this.pagesGridView.SelectedIndex;
                this.DesignerControl.CurrentPageViewControl = new ElledorPageViewControl(this.DesignerControl, page);
                this.DesignerControl.CurrentDesignerPage.Content = this.DesignerControl.CurrentPageViewControl;
                this.DesignerControl.SelectedObjects = new object[] { page };
            }

            // LockUpdateQuickButtonsPanel is raised only for the duration of Refresh.
            this.DesignerControl.LockUpdateQuickButtonsPanel = true;
            this.DesignerControl.Refresh();
            this.DesignerControl.LockUpdateQuickButtonsPanel = false;

            this.UpdateButtons();
        }

        /// <summary>
        /// Inserts a new page just after the selected one; with selection 1 the page goes to index
        /// 2, and with no selection (-1) it goes to index 0.
        /// </summary>
        private async void ButtonNewPageClick(object sender, RoutedEventArgs e)
        {
            var index = this.pagesGridView.SelectedIndex + 1;
            try
            {
                if (index == -1) index = 0;
                var page = new ElledorPage(this.DesignerControl.Report);
                // In a non-metric region the page is switched to Letter size, 8.5 by 11 inches,
                // given as 850 and 1100 hundredths of an inch and converted into the page's own
                // unit.
                if (!RegionInfo.CurrentRegion.IsMetric)
                {
                    page.PaperSize = PaperKind.Letter;
                    page.PageWidth = page.Unit.ConvertFromHInches(8.5 * 100);
                    page.PageHeight = page.Unit.ConvertFromHInches(11 * 100);
                }
                // The undo/redo save is awaited before the report is changed.
                await this.DesignerControl.UndoRedoSaveAsync(false);

                page.Name = ElledorNameCreation.CreatePageName(this.DesignerControl.Report, ElledorNameCreation.GenerateName(page));
                // Report and list are changed at the same index so they stay aligned; setting
                // SelectedIndex then lets the selection handler show the new page.
                this.DesignerControl.Report.Pages.Insert(index, page);
                this.DesignerControl.Report.CurrentPage = index;
                this.pages.Insert(index, new ElledorPageElement(page));
                this.pagesGridView.SelectedIndex = index;

                this.UpdateButtons();
            }
            catch (Exception ex)
            {
                ElledorExceptionProvider.Show(ex);
            }
        }

        /// <summary>
        /// Copies the selected page by saving it to a memory stream and loading that into a new
        /// page, which is inserted right after the original. The index is read before the try
        /// block.
        /// </summary>
        private void ButtonDublicatePageClick(object sender, RoutedEventArgs e)
        {
            var index = this.pagesGridView.SelectedIndex;
            var page = this.pages[index].Page;
            index++;
            try
            {
                var report = this.DesignerControl.Report;
                using (var stream = new MemoryStream())
                {
                    page.Save(stream);
                    // Rewinds the stream so Load reads what Save just wrote.
                    stream.Seek(0, SeekOrigin.Begin);
                    var newPage = new ElledorPage
                    {
                        Report = report
                    };
                    newPage.Load(stream);
                    // The copy gets a new name and a new GUID so it is not confused with the page
                    // it came from.
                    newPage.Name = ElledorNameCreation.CreatePageName(report, ElledorNameCreation.GenerateName(report, page.LocalizedName, page.GetType()));
                    newPage.NewGuid();
                    report.Pages.Insert(index, newPage);

                    // Every component on the copy is renamed too, since loading leaves it with the
                    // same names as the original's components.
                    var comps = newPage.GetComponents();
                    foreach (var comp in comps)
                    {
                        comp.Name = ElledorNameCreation.CreateName(report, ElledorNameCreation.GenerateName(report, comp.LocalizedName, comp.GetType()));
                    }

                    this.pages.Insert(index, new ElledorPageElement(newPage));
                    this.pagesGridView.SelectedIndex = index;
                }

                this.pagesGridView.SelectedIndex = index;

                this.UpdateButtons();
            }
            catch (Exception ex)
            {
                ElledorExceptionProvider.Show(ex);
            }
        }

        /// <summary>
        /// Removes the selected page from report and list, then selects the page before it, or the
        /// new first page when the first was removed. Example: deleting index 2 of four selects 1;
        /// deleting index 0 selects 0.
        /// </summary>
        private async void ButtonDeletePageClick(object sender, RoutedEventArgs e)
        {
            var index = this.pagesGridView.SelectedIndex;
            try
            {
                await this.DesignerControl.UndoRedoSaveAsync(false);

                this.DesignerControl.Report.Pages.RemoveAt(index);
                this.pages.RemoveAt(index);
                if (index > 0) index--;
                this.pagesGridView.SelectedIndex = index;

                this.UpdateButtons();
            }
            catch (Exception ex)
            {
                ElledorExceptionProvider.Show(ex);
            }
        }

        /// <summary>
        /// Appends a page read from a chosen .pg file and selects it; does nothing while the app
        /// view is snapped.
        /// </summary>
        private async void ButtonPageLoadClick(object sender, RoutedEventArgs e)
        {
            Stream stream = null;
            if (ApplicationView.Value != ApplicationViewState.Snapped)
            {
                try
                {
                    var fop = new FileOpenPicker
                    {
                        SuggestedStartLocation = PickerLocationId.DocumentsLibrary
                    };
                    fop.FileTypeFilter.Add(".pg");
                    var file = await fop.PickSingleFileAsync();
                    if (file != null)
                    {
                        stream = await file.OpenStreamForReadAsync();
                        // Two Read calls advance past the first node; a start element named
                        // ElledorSerializer supplies its application attribute, any other start
                        // element counts as ElledorPage, and a non-element leaves application
                        // null.
                        using (var xmlReader = XmlReader.Create(stream))
                        {
                            xmlReader.Read();
                            xmlReader.Read();
                            string application = null;
                            if (xmlReader.IsStartElement())
                            {
                                application = xmlReader.Name == "ElledorSerializer" ? xmlReader.GetAttribute("application") : "ElledorPage";
                            }

                            // Rewinds so the page loads the file from its start; by default
                            // XmlReader.Create does not close the input stream, so the stream is
                            // still usable here.
                            stream.Position = 0;

                            // Null or ElledorForm content is refused with a message and nothing is
                            // added.
                            if (application == null || application == "ElledorForm")
                            {
                                await ElledorMessageBox.ShowAsync("ElledorForm is not supported in Silverlight", "Error");
                            }
                            else
                            {
                                var page = new ElledorPage();
                                page.Report = this.DesignerControl.Report;
                                page.Load(stream);

                                // Added at the end of both report and list, then the last item is
                                // selected so the selection handler shows it.
                                this.DesignerControl.Report.Pages.Add(page);
                                this.pages.Add(new ElledorPageElement(page));

                                this.pagesGridView.SelectedIndex = this.pages.Count - 1;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ElledorExceptionProvider.Show(ex);
                }
                finally
                {
                    // The file stream is disposed in finally, whether loading succeeded or failed.
                    stream?.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the selected page to a .pg file chosen by the user, suggesting the page's name;
        /// does nothing while the view is snapped. The page is read before the try block.
        /// </summary>
        private async void ButtonPageSaveClick(object sender, RoutedEventArgs e)
        {
            Stream stream = null;
            if (ApplicationView.Value != ApplicationViewState.Snapped)
            {
                var page = this.pages[this.pagesGridView.SelectedIndex].Page;
                try
                {
                    var savePicker = new FileSavePicker();
                    var description = ElledorLocalization.Get("FileFilters", "PageFiles", true);
                    // The last five characters of the localized filter text are dropped to form
                    // the choice's description; text shorter than five characters throws and is
                    // reported by the catch below.
                    description = description.Remove(description.Length - 5, 5);
                    savePicker.FileTypeChoices.Add(description, new List<string> { ".pg" });
                    savePicker.SuggestedFileName = page.Name;
                    savePicker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;
                    var file = await savePicker.PickSaveFileAsync();
                    if (file != null)
                    {
                        stream = await file.OpenStreamForWriteAsync();
                        // Truncating first means an overwritten, longer file keeps no trailing
                        // bytes from its old content.
                        stream.SetLength(0);
                        page.Save(stream);
                        stream.Flush();
                    }
                }
                catch (Exception ex)
                {
                    ElledorExceptionProvider.Show(ex);
                }
                finally
                {
                    stream?.Dispose();
                }
            }
        }

        /// <summary>
        /// Swaps the selected page with the one before it in the report, and moves its element one
        /// place earlier in the list. Example: A, B, C with C selected becomes A, C, B with
        /// selection 1. UpdateButtons enables this only when the selected index is above 0.
        /// </summary>
        private void ButtonPageMoveLeftClick(object sender, RoutedEventArgs e)
        {
            // Under Lock the selection handler returns early, so the page view already shown for
            // this same page stays in place.
            this.Lock = true;
            var pages = this.DesignerControl.Report.Pages;
            var index = this.pagesGridView.SelectedIndex;
            var page = pages[index];
            var oldPage = pages[index - 1];
            pages[index - 1] = page;
            pages[index] = oldPage;

            var pageElement = this.pages[index];
            this.pages.RemoveAt(index);
            this.pages.Insert(index - 1, pageElement);

            this.pagesGridView.SelectedIndex = index - 1;

            this.Lock = false;
            this.UpdateButtons();
        }

        /// <summary>
        /// Mirror of the left move: the element after the selected one is moved in front of it.
        /// Example: A, B, C with A selected becomes B, A, C with selection 1. Enabled only when a
        /// page follows the selection.
        /// </summary>
        private void ButtonPageMoveRightClick(object sender, RoutedEventArgs e)
        {
            this.Lock = true;
            var pages = this.DesignerControl.Report.Pages;
            var index = this.pagesGridView.SelectedIndex;
            var page = pages[index + 1];
            var oldPage = pages[index];
            pages[index + 1] = oldPage;
            pages[index] = page;

            var pageElement = this.pages[index + 1];
            this.pages.RemoveAt(index + 1);
            this.pages.Insert(index, pageElement);

            this.pagesGridView.SelectedIndex = index + 1;

            this.Lock = false;
            this.UpdateButtons();
        }

        /// <summary>
        /// Opens the page setup screen for the selected page, passing the designer, the page, 0 and
        /// true as navigation parameters.
        /// </summary>
        private void ButtonPageSetupClick(object sender, RoutedEventArgs e)
        {
            var page = this.pages[this.pagesGridView.SelectedIndex].Page;
            object[] parameters = { this.DesignerControl, page, 0, true };

            this.DesignerControl.Navigate(typeof(ElledorPageSetupPage), parameters);
        }

        #endregion

    }
}
