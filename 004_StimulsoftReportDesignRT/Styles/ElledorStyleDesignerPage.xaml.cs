/*
 * Edits a report's style collection as a grid of preview tiles, with add, remove, cut, copy,
 * paste, and load or save of .sts style sheets. Navigation passes in the designer control, which
 * supplies the report, the property grid and undo. On arrival the page saves the designer's right
 * panel state, locks the designer and builds the tiles. On leaving it restores that state and
 * unlocks. Tile positions track style positions in the collection, and the selected tile's Tag
 * feeds the properties panel. The first edit in a visit saves one undo snapshot before anything
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.RT.HelpOnline;

namespace Stimulsoft.Report.Design.RT.Styles
{
    internal sealed partial class ElledorStyleDesignerPage : ElledorPageBase
    {
        #region fields
        /// <summary>
        /// Set from the navigation parameter; every report, property grid and undo call goes
        /// through it.
        /// </summary>
        private ElledorDesignerControl designerControl;
        private ElledorReport report;
        private ElledorStylesCollection styles;
        /// <summary>
        /// Becomes true on the first edit, so only one undo snapshot is taken while this page
        /// instance lives; nothing here resets it.
        /// </summary>
        private bool changed;
        /// <summary>
        /// True while PropertyGridChangeValue swaps a tile, so the selection events that swap
        /// raises do not run UpdateState and reset the properties panel.
        /// </summary>
        private bool LockUpdatePropertyGrid;
        internal readonly ElledorPageHeader headerControl;
        /// <summary>
        /// Captured before the designer is locked and handed back to LoadRightPanelState when
        /// leaving the page.
        /// </summary>
        private ElledorDesignerRightPanelState lastDesignerPanelState;
        internal object[] states = new object[5];
        #endregion

        #region Constructors
        public ElledorStyleDesignerPage()
        {
            this.InitializeComponent();
            // In the XAML designer nothing is passed in, so setup stops here and the header is
            // never created.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            headerControl = new ElledorPageHeader(this);
            headerControl.BackButton.Click += BackButtonClick;
            // Inserted at index 0 so the header is the first child of the root grid.
            this.rootGrid.Children.Insert(0, headerControl);
        }
        #endregion

        #region ElledorPageBase override
        /// <summary>
        /// Fills the header title, the watermark and the accessibility names of the app bar buttons
        /// from localized strings.
        /// </summary>
        protected override void Localize()
        {
            headerControl.Title = ElledorLocalization.Get("FormStyleDesigner", "title");

            AutomationProperties.SetName(buttonStyleOpen, ElledorLocalization.Get("Buttons", "Open"));
            AutomationProperties.SetName(buttonStyleSave, ElledorLocalization.Get("FormStyleDesigner", "Save"));
            AutomationProperties.SetName(buttonStyleAdd, ElledorLocalization.Get("FormStyleDesigner", "Add"));
            AutomationProperties.SetName(buttonStyleRemove, ElledorLocalization.Get("FormStyleDesigner", "Remove"));
            AutomationProperties.SetName(buttonHelp, ElledorLocalization.Get("Buttons", "Help"));

            AutomationProperties.SetName(buttonStyleCopy, ElledorLocalization.GetEx("MainMenu", "menuEditCopy"));
            AutomationProperties.SetName(buttonStyleCut, ElledorLocalization.GetEx("MainMenu", "menuEditCut"));
            AutomationProperties.SetName(buttonStylePaste, ElledorLocalization.GetEx("MainMenu", "menuEditPaste"));

            labelWatermark.Text = ElledorLocalization.Get("NavigatorRT", "StylesWatermark");
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The navigation parameter must be an ElledorDesignerControl, or the cast throws.
            this.designerControl = (ElledorDesignerControl)e.Parameter;
            this.report = designerControl.Report;
            this.styles = report.Styles;
            // Saved before LockDesignerControl so the panel layout can be put back exactly in
            // OnNavigatedFrom.
            this.lastDesignerPanelState = designerControl.SaveRightPanelState();

            designerControl.LockDesignerControl();
            Localize();

            // Row 1 of the root grid holds the spinner while the tiles are built; it is removed
            // once BuildAsync completes.
            ProgressRing progressRing = new ProgressRing { Style = (Style)Application.Current.Resources["ElledorProgressRingStyle"] };
            progressRing.SetValue(Grid.RowProperty, 1);
            this.rootGrid.Children.Add(progressRing);
            await BuildAsync();

            progressRing.IsActive = false;
            this.rootGrid.Children.Remove(progressRing);
            this.gridViewStyles.Visibility = Windows.UI.Xaml.Visibility.Visible;
            // Selecting the first tile raises SelectionChanged, which runs UpdateState and fills
            // the properties panel.
            if (styles.Count > 0) this.gridViewStyles.SelectedIndex = 0;

            designerControl.ShowPropertiesFlowPanel();
            designerControl.PropertiesPanelService.propertyGrid.ChangeValue += PropertyGridChangeValue;
            // Also covers an empty collection, where no selection event fires and the buttons
            // still need hiding.
            UpdateState();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Undoes the subscription made on arrival so a stale page no longer reacts to property
            // edits; the panel is restored before the designer is unlocked.
            designerControl.PropertiesPanelService.propertyGrid.ChangeValue -= PropertyGridChangeValue;
            designerControl.LoadRightPanelState(lastDesignerPanelState);
            designerControl.UnlockDesignerControl();
        }

        /// <summary>
        /// Disables the app bar, the tile grid and the back button; the dictionary flag is not
        /// used.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.bottomAppBar.IsEnabled = false;
            this.gridViewStyles.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.bottomAppBar.IsEnabled = true;
            this.gridViewStyles.IsEnabled = true;
            this.headerControl.BackButton.IsEnabled = true;
        }

        protected override void GoBack()
        {
            designerControl.GoBack();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Clears and rebuilds every tile from the style collection at 130 by 130 and shows the
        /// watermark only when none exist.
        /// </summary>
        private async Task BuildAsync()
        {
            this.gridViewStyles.Items.Clear();
            foreach (ElledorBaseStyle style in this.styles)
            {
                var grid = ElledorStyleControlCreater.GetControl(style);
                grid.Width = 130;
                grid.Height = 130;
                this.gridViewStyles.Items.Add(grid);
            }
            this.labelWatermark.Visibility = this.gridViewStyles.Items.Count == 0 ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;

            // The short delay makes the method yield once, giving the UI thread a turn before the
            // caller continues.
            await Task.Delay(10);
        }

        /// <summary>
        /// Called before each change so the saved snapshot holds the state from before the first
        /// edit; later calls do nothing.
        /// </summary>
        private async Task CheckUndoRedoAsync()
        {
            if (!this.changed)
            {
                this.changed = true;
                await designerControl.UndoRedoSaveAsync(false);
            }
        }

        /// <summary>
        /// Renames the style to the localized prefix plus the lowest free number, appends it, adds
        /// a 140 by 140 tile and selects it.
        /// </summary>
        private void AddStyle(ElledorBaseStyle style)
        {
            bool needBreak = true;
            int index = 1;
            // Example with prefix Style, where Style1 and Style2 exist: index 1 is taken, 2 is
            // taken, 3 is free, so the loop ends with Style3. The name is assigned on every pass,
            // so the last assignment is the free one. Any name the style already had is replaced.
            while (needBreak)
            {
                string name = ElledorLocalization.Get("FormStyleDesigner", "Style") + index;
                needBreak = styles.Any(st => st.Name == name);
                index++;
                style.Name = name;
            }
            this.styles.Add(style);

            var control = ElledorStyleControlCreater.GetControl(style);
            control.Width = 140;
            control.Height = 140;
            this.gridViewStyles.Items.Add(control);
            // Selecting the new tile raises SelectionChanged, which shows its properties.
            this.gridViewStyles.SelectedIndex = this.gridViewStyles.Items.Count - 1;
            this.labelWatermark.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
        }

        /// <summary>
        /// Removes the selected style and its tile at the same index so the two lists stay aligned.
        /// Without a selection it does nothing.
        /// </summary>
        private void RemoveStyle()
        {
            var index = this.gridViewStyles.SelectedIndex;
            if (index == -1) return;
            this.styles.RemoveAt(index);
            this.gridViewStyles.Items.RemoveAt(index);
            if (this.styles.Count > 0)
            {
                // Example: with three styles, removing index 2 leaves two, so the selection moves
                // back to index 1. Removing index 0 keeps index 0, now the next style.
                if (index >= styles.Count) index--;
                this.gridViewStyles.SelectedIndex = index;
            }
            else
            {
                // With no tiles left no selection event fires, so the buttons and properties panel
                // are cleared here.
                UpdateState();
            }
            this.labelWatermark.Visibility = this.gridViewStyles.Items.Count == 0 ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the remove, cut, copy and paste buttons only when a tile is selected and hides
        /// them all when the grid is empty.
        /// </summary>
        private void UpdateState()
        {
            if (this.gridViewStyles.Items.Count == 0)
            {
                this.buttonStyleRemove.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.buttonStyleCut.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.buttonStyleCopy.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.buttonStylePaste.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

                // An empty grid leaves nothing to edit, so the properties panel is cleared.
                designerControl.PropertiesPanelService.SelectedObject = null;
            }
            else
            {
                var index = this.gridViewStyles.SelectedIndex;
                Visibility cnd = index == -1 ? Windows.UI.Xaml.Visibility.Collapsed : Windows.UI.Xaml.Visibility.Visible;
                this.buttonStyleCopy.Visibility = cnd;
                this.buttonStyleRemove.Visibility = cnd;
                this.buttonStyleCut.Visibility = cnd;
                this.buttonStyleCopy.Visibility = cnd;
                this.buttonStylePaste.Visibility = cnd;

                // The panel edits whatever object the selected tile carries in its Tag, or nothing
                // if the item is not a Grid.
                designerControl.PropertiesPanelService.SelectedObject = (this.gridViewStyles.SelectedItem as Grid) == null ? null : (this.gridViewStyles.SelectedItem as Grid).Tag;
            }
        }

        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_appearance_style_designer.htm");
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            GoBack();
        }

        /// <summary>
        /// Rebuilds the selected tile from its style so the preview reflects the property just
        /// edited. The tile is replaced by removing and reinserting it at the same index, then
        /// reselected.
        /// </summary>
        private void PropertyGridChangeValue(object sender, EventArgs e)
        {
            this.LockUpdatePropertyGrid = true;
            int index = this.gridViewStyles.SelectedIndex;
            var style = this.styles[index];
            var control = ElledorStyleControlCreater.GetControl(style);
            control.Width = 248;
            control.MinHeight = 80;
            this.gridViewStyles.Items.RemoveAt(index);
            this.gridViewStyles.Items.Insert(index, control);
            this.gridViewStyles.SelectedIndex = index;
            this.LockUpdatePropertyGrid = false;
        }

        private async void ButtonStyleAddClick(object sender, RoutedEventArgs e)
        {
            var menuStyleAdd = new PopupMenu();
            // Command ids 0 to 3 pick the style type in the switch below.
            menuStyleAdd.Commands.Add(new UICommand(ElledorLocalization.Get("Components", "ElledorComponent"), null, 0));
            menuStyleAdd.Commands.Add(new UICommand(ElledorLocalization.Get("Components", "ElledorChart"), null, 1));
            menuStyleAdd.Commands.Add(new UICommand(ElledorLocalization.Get("Components", "ElledorCrossTab"), null, 2));
            menuStyleAdd.Commands.Add(new UICommand(ElledorLocalization.Get("Dialogs", "ElledorReportControl"), null, 3));

            var rect = ElledorGlobalHelper.GetElementRect(buttonStyleAdd);

            // The menu opens above the add button; dismissing it returns null and nothing is
            // added.
            IUICommand command = await menuStyleAdd.ShowForSelectionAsync(rect, Placement.Above);
            if (command != null)
            {
                // The snapshot is taken before the new style exists.
                await CheckUndoRedoAsync();
                ElledorBaseStyle style = null;

                switch ((int)command.Id)
                {
                    case 0:
                        style = new ElledorStyle();
                        break;
                    case 1:
                        style = new ElledorChartStyle();
                        break;
                    case 2:
                        style = new ElledorCrossTabStyle();
                        break;
                    case 3:
                        style = new ElledorDialogStyle();
                        break;
                }

                AddStyle(style);
            }
        }

        private async void ButtonStyleRemoveClick(object sender, RoutedEventArgs e)
        {
            await CheckUndoRedoAsync();
            RemoveStyle();
        }

        private async void ButtonStyleOpenClick(object sender, RoutedEventArgs e)
        {
            // Does nothing while the app view is snapped.
            if (ApplicationView.Value == ApplicationViewState.Snapped) return;

            var picker = new FileOpenPicker();
            picker.FileTypeFilter.Add(".sts");
            picker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
            var file = await picker.PickSingleFileAsync();
            if (file != null)
            {
                await CheckUndoRedoAsync();
                // The sheet wraps the page's own collection, so loading changes the styles the
                // tiles are built from. BuildAsync then redraws every tile.
                var styleSheet = new ElledorStylesSheet(styles);
                await styleSheet.LoadAsync(file);
                await BuildAsync();
            }
        }

        /// <summary>
        /// Writes the current styles to a chosen .sts file. The collection is unchanged, so no undo
        /// snapshot is taken.
        /// </summary>
        private async void ButtonStyleSaveClick(object sender, RoutedEventArgs e)
        {
            if (ApplicationView.Value == ApplicationViewState.Snapped) return;

            var picker = new FileSavePicker();
            picker.FileTypeChoices.Add(ElledorLocalization.Get("FileFilters", "StylesFiles"), new List<string>() { ".sts" });
            picker.SuggestedFileName = "Styles";
            picker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
            var file = await picker.PickSaveFileAsync();
            if (file != null)
            {
                var styleSheet = new ElledorStylesSheet(styles);
                await styleSheet.SaveAsync(file);
            }
        }

        /// <summary>
        /// Copies the selected style to the clipboard, then removes it from the collection and the
        /// grid.
        /// </summary>
        private async void ButtonStyleCutClick(object sender, RoutedEventArgs e)
        {
            await CheckUndoRedoAsync();
            ButtonStyleCopyClick(null, null);
            RemoveStyle();
        }

        private async void ButtonStyleCopyClick(object sender, RoutedEventArgs e)
        {
            await CheckUndoRedoAsync();

            // Reads the style back from the selected tile's Tag.
            ElledorBaseStyle style = (ElledorBaseStyle)((Grid)this.gridViewStyles.Items[this.gridViewStyles.SelectedIndex]).Tag;
            DataPackage dataPackage = new DataPackage();
            // The style travels as its serialized string in plain text format.
            dataPackage.SetText(style.SaveToString());
            Clipboard.SetContent(dataPackage);
        }

        /// <summary>
        /// Adds a style from clipboard text. Only text that begins with an XML declaration is
        /// parsed. Parse errors are shown to the user instead of thrown. A pasted style gets a
        /// fresh name from AddStyle.
        /// </summary>
        private async void ButtonStylePasteClick(object sender, RoutedEventArgs e)
        {
            await CheckUndoRedoAsync();

            var data = Clipboard.GetContent();
            if (data.Contains(StandardDataFormats.Text))
            {
                string text = await data.GetTextAsync();
                if (text != null && text.StartsWith("<?xml"))
                {
                    try
                    {
                        ElledorBaseStyle style = ElledorBaseStyle.LoadStyleFromString(text);
                        AddStyle(style);
                    }
                    catch (Exception ex)
                    {
                        ElledorExceptionProvider.Show(ex);
                    }
                }
            }
        }

        private void ListBoxStylesSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips the update while a tile is being swapped after a property edit.
            if (!this.LockUpdatePropertyGrid) UpdateState();
        }
        #endregion
    }
}
