/*
 * Runs the designer's dictionary side panel: a grid of dictionary elements (business objects,
 * variables, system variables, functions, text formats), a ribbon contextual tab, and a footer
 * with a back button and an optional OK/Cancel pair. The constructor only registers the two tab
 * items. The grid, buttons and contextual tab are built in Init, which runs the first time the tab
 * is selected, so later methods either check that Init has run or rely on it. Clicking an element
 * runs that element's own click action and pushes it onto UndoElements, a stack whose bottom entry
 * is null for the root view; Back pops one entry and replays the new top. Each Build method clears
 * the shared elements collection and refills it, filtered by BuildType and by the designer's show
 * restrictions, while static helpers map a column's or variable's type and inherited state to an
 * image id.
 */
namespace Stimulsoft.Report.Design.RT.Panels
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Threading.Tasks;
	using Stimulsoft.Base;
	using Stimulsoft.Base.Localization;
	using Stimulsoft.Base.RT.Extensions;
	using Stimulsoft.Base.Services;
	using Stimulsoft.Controls.RT.Controls;
	using Stimulsoft.Helper.RT.MessageBox;
	using Stimulsoft.Report;
	using Stimulsoft.Report.Components;
	using Stimulsoft.Report.Components.TextFormats;
	using Stimulsoft.Report.Design.RT.Functions;
	using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
	using Stimulsoft.Report.Design.RT.Ribbon;
	using Stimulsoft.Report.Dictionary;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Automation;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Data;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml.Media.Imaging;

	/// <summary>
	/// One instance per designer control. The tab item's Tag points back to this service, so the
	/// right panel can find the service from its tab.
	/// </summary>
	internal sealed class ElledorDictionaryPanelService : ElledorRightPanelService
	{
		#region DictBuildType
		/// <summary>
		/// Chooses what BuildRootDictionary and the business-object builders show. In
		/// BuildRootDictionary, OneDataSourceAndBusinessObject has no branch and yields an empty
		/// root; it only raises the back-button threshold in UpdateButtonsState.
		/// </summary>
		public enum DictBuildType
		{
			All,
			OnlySystemVariables,
			OnlyDataSourcesAndBusinessObjects,
			OnlyDataSourcesAndBusinessObjectsWithoutDataColumns,
			OnlySpecifiedDataSourceAndBusinessObject,
			OneDataSourceAndBusinessObject
		}
		#endregion

		#region Events
        /// <summary>
        /// A distinct object instance that carries no data and is meaningful only by reference
        /// identity, so it can serve as a marker value.
        /// </summary>
        internal static readonly object BusinessObjectConst = new object();
        /// <summary>
        /// A second identity-only marker, distinct from BusinessObjectConst.
        /// </summary>
        internal static readonly object VariablesConst = new object();

        /// <summary>
        /// Raised by both footer buttons: the bool argument is true for OK and false for Cancel,
        /// and the sender is this service rather than the button.
        /// </summary>
        public event ElledorDictionaryButtonEventHandler AdditionalButtonClick;
        #endregion

        #region Fields
        /// <summary>
        /// Holds the OK and Cancel buttons. It starts collapsed, and other code can show it because
        /// it is internal.
        /// </summary>
        internal readonly StackPanel AdditionalPanelButton = new StackPanel();
        private ElledorWindowNavigationRightButton buttonBack;
        private ElledorRibbonDictionaryContextualTab dictionaryContextualTabControl;
        /// <summary>
        /// Read only when BuildType is OnlySpecifiedDataSourceAndBusinessObject. The
        /// business-object builders use an "as" cast, so any value that is not an
        /// ElledorBusinessObject makes them show nothing.
        /// </summary>
        internal object SpecifiedDataSourceAndBusinessObject = null; //ElledorDataSource or ElledorBusinessObject
        /// <summary>
        /// Stays null until Init runs, and several methods use that as their "not initialised yet"
        /// test.
        /// </summary>
        internal ElledorGridView dictGridView;
        internal ElledorWindowNavigationLeftButton additionalButtonOK;
        internal ElledorWindowNavigationLeftButton additionalButtonCancel;
        internal readonly RibbonFlowTabControlItem tabItem;
        private CollectionViewSource itemsCVS;
        /// <summary>
        /// The collection every Build method clears and refills. The grid shows it through
        /// itemsCVS, so changes appear without rebinding.
        /// </summary>
        internal ObservableCollection<ElledorDictionaryElement> elements;
        private readonly RibbonMainContextualTabControlItem contextualTabControlItem;
        /// <summary>
        /// Once navigation starts, index 0 is the null root entry and each later entry is a clicked
        /// element; the last entry is the view currently shown.
        /// </summary>
        internal readonly List<ElledorDictionaryElement> UndoElements = new List<ElledorDictionaryElement>(); //element is null if root
        /// <summary>
        /// Checked only in the All branch of BuildRootDictionary, where it decides whether a
        /// formats folder is added.
        /// </summary>
        internal bool CanBuildFormats = false;
        internal DictBuildType BuildType = DictBuildType.All;
        #endregion

		/// <summary>
		/// Does only cheap setup: the heavy UI is deferred to Init through the tab's SelectedItem
		/// event.
		/// </summary>
		public ElledorDictionaryPanelService(ElledorDesignerControl designerControl)
			: base(designerControl)
		{
		    // A fully opaque colour shared by the contextual tab and the flow tab, so both are
		    // tinted alike.
		    var additionalPanelColor = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 255, 157, 0));

            // Starts collapsed; Init, OnActivate and OnDeactivate switch its visibility later.
            this.contextualTabControlItem = new RibbonMainContextualTabControlItem
		    {
                DarkContextualBrush = additionalPanelColor,
                LightContextualBrush = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 255, 248, 237)),
		        Visibility = Visibility.Collapsed
		    };

            DesignerControl.MainMenuPanelService.mainMenu.AddRibbonlTab(this.contextualTabControlItem);

            this.tabItem = new RibbonFlowTabControlItem
		    {
                Header = new Image { Stretch = Stretch.None, Source = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/Panels/BigDictionary.png", UriKind.RelativeOrAbsolute)) },
                DarkContextualBrush = additionalPanelColor,
		        Tag = this
		    };
            // Defers Init until the user first selects the tab. Init returns at once if the grid
            // already exists, so repeated selections do not rebuild it.
            this.tabItem.SelectedItem += FirstSelectedItem;

		    DesignerControl.RightFlowPanelTabControl.Items.Add(this.tabItem);
		}

        /// <summary>
        /// Returns the grid's selection if there is one. Otherwise it returns the top of the undo
        /// stack when that stack holds more than the root, i.e. the folder element currently open.
        /// It returns null at the root with nothing selected.
        /// </summary>
        internal ElledorDictionaryElement SelectedDictionaryElement
		{
            get
            {
                if (this.dictGridView.SelectedItem != null)
                {
                    return (ElledorDictionaryElement)this.dictGridView.SelectedItem;
                }
                
                // A count of 1 would mean only the null root entry, so more than one is required
                // before an element is returned.
                if (this.UndoElements.Count > 1)
                {
                    return this.UndoElements[this.UndoElements.Count - 1];
                }

                return null;
            }
		}

		#region Methods.Override
		/// <summary>
		/// Safe to call before Init: every Init-created control is null-checked first. The tab
		/// title and contextual header are always set.
		/// </summary>
		public override void Localize()
		{
            this.tabItem.Title = ElledorLocalization.Get("Panels", "Dictionary");
            this.contextualTabControlItem.Header = ElledorLocalization.Get("Panels", "Dictionary").ToUpper(); 

			// The contextual tab control exists only after Init.
			if(this.dictionaryContextualTabControl != null) this.dictionaryContextualTabControl.Localize();

            // OK and Cancel are created together in Init, so checking OK also guards Cancel.
            if (this.additionalButtonOK != null)
            {
                AutomationProperties.SetName(this.additionalButtonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
                AutomationProperties.SetName(this.additionalButtonCancel, ElledorLocalization.Get("Buttons", "Close"));
            }

            if (this.buttonBack != null)
            {
                // Strips a leading "< " from the localized back text, so the accessible name has
                // no arrow characters.
                AutomationProperties.SetName(this.buttonBack, ElledorLocalization.GetEx("Wizards", "ButtonBack").Replace("< ", string.Empty));//Remove short char
                DesignerControl.tooltipService.SetToolTipEx(this.tabItem, ElledorLocalization.Get("Panels", "Dictionary"),
                    "user-manual/reports_designer_panels_dictionary.htm", 3, Windows.UI.Xaml.Controls.Primitives.PlacementMode.Bottom);
            }
		}

		/// <summary>
		/// Builds the panel on first use. The order matters: the contextual tab control must exist
		/// before Localize and BuildRootDictionary, because BuildRootDictionary ends by calling its
		/// DictionaryCheck.
		/// </summary>
		public override void Init()
		{
            // Guards against a second build, since the tab selection handler calls Init every
            // time.
            if (this.dictGridView != null) return;

            this.tabItem.SelectedItem += FirstSelectedItem;

            #region dictGridView
            // Single selection, item clicks and item dragging are all enabled.
            // DictGridViewDragItemsStarting relies on single selection by reading only the first
            // dragged item.
            this.dictGridView = new ElledorGridView
            {
                IsItemClickEnabled = true,
                Margin = new Thickness(1, 1, 0, 0),
                SelectionMode = Windows.UI.Xaml.Controls.ListViewSelectionMode.Single,
                Style = (Windows.UI.Xaml.Style)Application.Current.Resources["DictionaryPanelGridViewStyle"],
                AllowDrop = true,
                CanDragItems = true
            };

            // Selection changes feed the contextual tab through PagesGridViewSelectionChanged;
            // clicks drive navigation.
            this.dictGridView.SelectionChanged += this.PagesGridViewSelectionChanged;
            this.dictGridView.ItemClick += this.DictGridViewItemClick;
            this.dictGridView.DragItemsStarting +=DictGridViewDragItemsStarting;

            this.elements = new ObservableCollection<ElledorDictionaryElement>();

            // Binds the grid to elements through a CollectionViewSource instead of assigning the
            // collection directly.
            this.itemsCVS = new CollectionViewSource { Source = this.elements };
            var b1 = new Binding { Source = this.itemsCVS };
            this.dictGridView.SetBinding(ItemsControl.ItemsSourceProperty, b1);
            #endregion

            #region Buttons
            // Starts disabled; UpdateButtonsState enables it once the undo stack is deep enough.
            this.buttonBack = new ElledorWindowNavigationRightButton
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(5, 0, 0, 0),
                Content = "\xE112",
                IsEnabled = false
            };
            this.buttonBack.Click += this.ButtonBackClick;
            #endregion

            #region AdditionalPanelButton
            // The footer goes in row 1 of grid1, the fixed 50-pixel row; the grid view stays in
            // row 0, which takes the rest of the height.
            var footerPanel = new RibbonFooterPanel();
            footerPanel.SetValue(Grid.RowProperty, (object)1);

            // Hidden by default; it is shown only when another caller needs an OK/Cancel choice
            // from the dictionary.
            this.AdditionalPanelButton.Visibility = Visibility.Collapsed;
            this.AdditionalPanelButton.Orientation = Orientation.Horizontal;
            this.AdditionalPanelButton.HorizontalAlignment = HorizontalAlignment.Right;

            // Disabled until a selected element allows drag-and-drop into the text editor, as
            // decided in PagesGridViewSelectionChanged.
            this.additionalButtonOK = new ElledorWindowNavigationLeftButton
            {
                IsEnabled = false,
                Content = "\xE10B"
            };

            this.additionalButtonCancel = new ElledorWindowNavigationLeftButton
            {
                Content = "\xE10A",
                Margin = new Thickness(10, 0, 5, 0)
            };

            this.additionalButtonOK.Click += AdditionalButtonOKClick;
            this.additionalButtonCancel.Click += AdditionalButtonCancelClick;
            this.AdditionalPanelButton.Children.Add(this.additionalButtonOK);
            this.AdditionalPanelButton.Children.Add(this.additionalButtonCancel);

            // Back (left-aligned) and the OK/Cancel panel (right-aligned) share one grid cell and
            // sit at opposite edges.
            var panel = new Grid();
            panel.Children.Add(this.buttonBack);
            panel.Children.Add(this.AdditionalPanelButton);
            footerPanel.Content = panel;
            #endregion

            AdditionalPanelButton.SetValue(Grid.RowProperty, (object)2);

            var grid1 = new Grid();
            grid1.RowDefinitions.Add(new RowDefinition());
            // Row 0 fills the remaining space and row 1 is a fixed 50 pixels for the footer.
            grid1.RowDefinitions.AddToGrid(50, GridUnitType.Pixel);

            grid1.Children.Add(this.dictGridView);
            grid1.Children.Add(footerPanel);
            this.tabItem.Content = grid1;

            // The tab control's own Content is cleared, and only its dictionary panel is placed
            // into the ribbon contextual item.
            this.dictionaryContextualTabControl = new ElledorRibbonDictionaryContextualTab(this, DesignerControl) { Content = null };
            this.contextualTabControlItem.Content = this.dictionaryContextualTabControl.panelDictionary;
		    this.contextualTabControlItem.Visibility = Visibility.Visible;

		    // Runs now so the buttons and contextual tab created above get their localized names.
		    Localize();
            // Fills the grid for the current BuildType and resets the undo stack.
            BuildRootDictionary();

            // Selects the dictionary's contextual tab in the main ribbon so it comes to the front
            // when the panel first opens.
            int index = DesignerControl.MainMenuPanelService.mainMenu.RootTabControl.Items.IndexOf(this.contextualTabControlItem);
            DesignerControl.MainMenuPanelService.mainMenu.RootTabControl.SelectedIndex = index;
		}

        public override void OnActivate()
        {
            base.OnActivate();

            this.contextualTabControlItem.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hiding the contextual tab alone would leave a collapsed tab selected, so if it was
        /// selected the ribbon falls back to its first tab.
        /// </summary>
        public override void OnDeactivate()
        {
            base.OnDeactivate();

            this.contextualTabControlItem.Visibility = Visibility.Collapsed;
            if (this.contextualTabControlItem.IsSelected)
                DesignerControl.MainMenuPanelService.mainMenu.RootTabControl.SelectedIndex = 0;
        }
        #endregion
		
        #region Methods
        /// <summary>
        /// Rebuilds the top level and clears the undo stack, so Back becomes unavailable until the
        /// next click. Example with BuildType All, no business objects, three variables and
        /// CanBuildFormats false: the grid shows Variables, System Variables and Functions.
        /// </summary>
        internal void BuildRootDictionary()
        {
            // Before Init, elements is also null, so nothing can be built.
            if (this.dictGridView == null) return;

            this.elements.Clear();
            UndoElements.Clear();

            var report = DesignerControl.Report;

            // With no report the grid is left empty and the contextual tab is not refreshed.
            if (report == null) return;

            // In All mode, business objects and variables get a folder only when they exist, while
            // system variables and functions always do.
            if (this.BuildType == DictBuildType.All)
            {
                if (report.Dictionary.BusinessObjects.Count > 0)
                    this.elements.Add(new ElledorBusinessObjectsElement(this, report));

                if (report.Dictionary.Variables.Count > 0)
                    this.elements.Add(new ElledorVariablesElement(this, report));

                this.elements.Add(new ElledorSystemVariablesElement(this));

                this.elements.Add(new ElledorFunctionsElement(this));

                if (CanBuildFormats)
                    this.elements.Add(new ElledorFormatsElement(this));
            }
            else if (this.BuildType == DictBuildType.OnlyDataSourcesAndBusinessObjects || this.BuildType == DictBuildType.OnlyDataSourcesAndBusinessObjectsWithoutDataColumns)
            {
                // Both data-source modes show only the business objects folder at the root; they
                // differ later, in whether columns appear.
                if (report.Dictionary.BusinessObjects.Count > 0)
                    this.elements.Add(new ElledorBusinessObjectsElement(this, report));
            }
            else if (this.BuildType == DictBuildType.OnlySpecifiedDataSourceAndBusinessObject)
            {
                // Skips the folder level and opens the specified object directly. This cast is a
                // direct cast, unlike the "as" casts in BuildBusinessObject.
                this.BuildBusinessObject((ElledorBusinessObject)this.SpecifiedDataSourceAndBusinessObject);
                this.UpdateButtonsState();
            }
            else if (this.BuildType == DictBuildType.OnlySystemVariables)
            {
                this.elements.Add(new ElledorSystemVariablesElement(this));
            }

            // Passing null tells the contextual tab that nothing is selected.
            this.dictionaryContextualTabControl.DictionaryCheck(null);
        }

        /// <summary>
        /// Redraws the view at the top of the undo stack, for example after the dictionary has
        /// changed. With an empty stack or the null root on top it rebuilds the root, which also
        /// clears the stack.
        /// </summary>
        internal async Task UpdateCurrentDictionaryElementAsync()
        {
            if (this.dictGridView == null) return;

            // Disabled first so it cannot be pressed while the view is being rebuilt;
            // UpdateButtonsState sets the final state at the end.
            this.buttonBack.IsEnabled = false;

            ElledorDictionaryElement element = null;
            if (this.UndoElements.Count > 0)
            {
                int index = this.UndoElements.Count - 1;
                element = this.UndoElements[index];
            }

            if (element == null)
            {
                this.BuildRootDictionary();
            }
            else
            {
                // Replays the element's click without pushing a new undo point, because the
                // element is already on top of the stack.
                if (element.AllowClick)
                {
                    element.InvokeClick();
                }
                else if (element.AllowClickAsync)
                {
                    // Only function folders load their content asynchronously, so the async path
                    // casts to that type.
                    await ((ElledorFunctionFolderElement)element).InvokeClickAsync();
                }
            }

            this.UpdateButtonsState();
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Subscribed in both the constructor and Init; Init's early return makes repeated calls
        /// harmless.
        /// </summary>
        private void FirstSelectedItem(object sender, EventArgs e)
        {
            this.Init();
        }

        /// <summary>
        /// Navigates into a clicked element. Elements that allow neither a sync nor an async click
        /// are not pushed onto the stack, but the contextual tab is still refreshed.
        /// </summary>
        private async void DictGridViewItemClick(object sender, ItemClickEventArgs e)
        {
            ElledorDictionaryElement element = e.ClickedItem as ElledorDictionaryElement;

            if (element == null) return;

            // The undo point is added after the click, so the stack records only views that were
            // actually opened.
            if (element.AllowClick)
            {
                element.InvokeClick();
                this.AddNewUndoPoint(element);
            }
            else if (element.AllowClickAsync)
            {
                await ((ElledorFunctionFolderElement)element).InvokeClickAsync();
                this.AddNewUndoPoint(element);
            }

            // The handler ignores both arguments, so null values just force a refresh of the OK
            // button and the contextual tab.
            this.PagesGridViewSelectionChanged(null, null);
        }

        /// <summary>
        /// Chooses the object for the contextual tab. With no selection it uses the open folder's
        /// DictionaryObject, or null at the root. With a selection it uses the element's
        /// ActualValue.
        /// </summary>
        private void PagesGridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object dictObj = null;

            if (this.dictGridView.SelectedItem == null)
            {
                // The top entry is never the null root here once count is above zero, because
                // AddNewUndoPoint always pushes an element after the root.
                if (this.UndoElements.Count > 0)
                    dictObj = this.UndoElements[this.UndoElements.Count - 1].DictionaryObject;

                this.additionalButtonOK.IsEnabled = false;
            }
            else
            {
                var element = (ElledorDictionaryElement)this.dictGridView.SelectedItem;
                // OK is usable only for elements that can be dropped into the text editor.
                this.additionalButtonOK.IsEnabled = element.AllowDragDropInTextEditor;
                dictObj = element.ActualValue;
            }

            this.dictionaryContextualTabControl.DictionaryCheck(dictObj);
        }

        /// <summary>
        /// Steps back one level. The button is enabled only when the stack holds at least two
        /// entries, so the index Count - 2 always exists.
        /// </summary>
        private async void ButtonBackClick(object sender, RoutedEventArgs e)
        {
            this.buttonBack.IsEnabled = false;

            // Example: with [null, A, B], the target is A and B is removed, leaving [null, A];
            // replaying A's click redraws A's contents.
            int elementToGo = this.UndoElements.Count - 2;
            ElledorDictionaryElement element = this.UndoElements[elementToGo];
            this.UndoElements.RemoveAt(this.UndoElements.Count - 1);        //remove last undo

            // Reaching the null root rebuilds the root, which also clears the stack and disables
            // Back.
            if (element == null)
            {
                this.BuildRootDictionary();
            }
            else
            {
                if (element.AllowClick)
                {
                    element.InvokeClick();
                }
                else if (element.AllowClickAsync)
                {
                    await ((ElledorFunctionFolderElement)element).InvokeClickAsync();
                }
            }

            this.UpdateButtonsState();
        }

        /// <summary>
        /// Pushes a navigation step. The first push also inserts the null root entry, so one click
        /// on an empty stack leaves [null, element].
        /// </summary>
        private void AddNewUndoPoint(ElledorDictionaryElement element)
        {
            if (this.UndoElements.Count == 0)
                this.UndoElements.Add(null);        //add root

            this.UndoElements.Add(element);

            this.UpdateButtonsState();
        }

        /// <summary>
        /// Back needs more than one entry normally and more than two in
        /// OneDataSourceAndBusinessObject mode. Example: with [null, A] it is enabled normally but
        /// disabled in that mode.
        /// </summary>
        private void UpdateButtonsState()
        {
            int undoCount = 1;

            if (this.BuildType == DictBuildType.OneDataSourceAndBusinessObject)
                undoCount = 2;

            this.buttonBack.IsEnabled = this.UndoElements.Count > undoCount;
        }
        #endregion

        #region BuildObjects
        /// <summary>
        /// Lists top-level business objects allowed by the designer's restrictions. In specified
        /// mode it keeps only the specified object and its parent.
        /// </summary>
        internal void BuildBusinessObject()
        {
            this.elements.Clear();

            if (this.BuildType == DictBuildType.OnlySpecifiedDataSourceAndBusinessObject)
            {
                var specifiedBusinessObject = this.SpecifiedDataSourceAndBusinessObject as ElledorBusinessObject;

                // In specified mode with nothing or a non-business object specified, the list
                // stays empty.
                if (specifiedBusinessObject == null) return;

                foreach (var businessObject in DesignerControl.Report.Dictionary.BusinessObjects)
                {
                    // Reference comparisons: a top-level entry passes only if it is the specified
                    // object or that object's parent.
                    if (!(businessObject == specifiedBusinessObject || businessObject == specifiedBusinessObject.ParentBusinessObject))
                        continue;

                    if (!this.RestrictionsIsAllowShow(businessObject.Name, ElledorDataType.BusinessObject))
                        continue;

                    var boElement = new ElledorBusinessObjectElement(this, businessObject);
                    this.elements.Add(boElement);
                }
            }
            else
            {
                // Outside specified mode, every business object that passes the restrictions is
                // listed, in dictionary order.
                foreach (var businessObject in DesignerControl.Report.Dictionary.BusinessObjects)
                {
                    if (!this.RestrictionsIsAllowShow(businessObject.Name, ElledorDataType.BusinessObject))
                        continue;

                    var boElement = new ElledorBusinessObjectElement(this, businessObject);
                    this.elements.Add(boElement);
                }
            }
        }

        /// <summary>
        /// Shows one business object's contents: child business objects first, then columns.
        /// Columns are skipped in the without-columns mode, and internal business-object-source
        /// columns are skipped via IsSkipColumn.
        /// </summary>
        internal void BuildBusinessObject(ElledorBusinessObject businessObject)
        {
            this.elements.Clear();

            // In specified mode, a child is kept if it is the specified object, the specified
            // object's parent, or a direct child of the specified object.
            if (this.BuildType == DictBuildType.OnlySpecifiedDataSourceAndBusinessObject)
            {
                var specifiedBusinessObject = this.SpecifiedDataSourceAndBusinessObject as ElledorBusinessObject;

                if (specifiedBusinessObject == null) return;

                foreach (var boss in businessObject.BusinessObjects)
                {
                    if (!(boss == specifiedBusinessObject || boss == specifiedBusinessObject.ParentBusinessObject || boss.ParentBusinessObject == specifiedBusinessObject))
                        continue;

                    if (!this.RestrictionsIsAllowShow(boss.Name, ElledorDataType.BusinessObject))
                        continue;

                    this.elements.Add(new ElledorBusinessObjectElement(this, boss));
                }

                // In specified mode columns are filtered only by IsSkipColumn and the
                // restrictions, not by the specified object.
                foreach (var dataColumn in businessObject.Columns)
                {
                    if (IsSkipColumn(dataColumn))
                        continue;

                    // The restriction key is "BusinessObjectName.ColumnName"; a column with no
                    // business object is listed without a restriction check.
                    if (dataColumn.BusinessObject != null &&
                        !this.RestrictionsIsAllowShow(dataColumn.BusinessObject.Name + "." + dataColumn.Name, ElledorDataType.DataColumn))
                        continue;

                    this.elements.Add(new ElledorDataColumnElement(this, dataColumn));
                }
            }
            else
            {
                foreach (var boss in businessObject.BusinessObjects)
                {
                    if (!this.RestrictionsIsAllowShow(boss.Name, ElledorDataType.BusinessObject))
                        continue;

                    this.elements.Add(new ElledorBusinessObjectElement(this, boss));
                }

                // This mode stops after the child business objects, so no columns are listed.
                if (this.BuildType == DictBuildType.OnlyDataSourcesAndBusinessObjectsWithoutDataColumns)
                    return;
                
                foreach (var dataColumn in businessObject.Columns)
                {
                    if (IsSkipColumn(dataColumn))
                        continue;

                    if (dataColumn.BusinessObject != null &&
                        !this.RestrictionsIsAllowShow(dataColumn.BusinessObject.Name + "." + dataColumn.Name, ElledorDataType.DataColumn))
                        continue;

                    this.elements.Add(new ElledorDataColumnElement(this, dataColumn));
                }
            }
        }

        /// <summary>
        /// Builds the variables folder. Category marker variables become folder entries, and only
        /// uncategorised variables are listed directly. Variables in a category appear only through
        /// BuildVariableCategory.
        /// </summary>
        internal void BuildVariables()
        {
            this.elements.Clear();

            foreach (var variable in DesignerControl.Report.Dictionary.Variables)
            {
                // An inherited category gets the inherited folder image.
                if (variable.IsCategory)
                {
                    var imageId = variable.Inherited ? ElledorDictImageId.VariableCategoryInh : ElledorDictImageId.VariableCategory;
                    this.elements.Add(new ElledorVariableCategoryElement(this, variable.Category, imageId));
                }

                // A category marker normally has a non-empty Category, so this check does not add
                // it a second time as a plain variable.
                if (string.IsNullOrEmpty(variable.Category))
                {
                    this.elements.Add(new ElledorVariableElement(this, variable));
                }
            }
        }

        /// <summary>
        /// Lists the non-marker variables whose Category matches exactly, using ordinal string
        /// equality, in dictionary order.
        /// </summary>
        internal void BuildVariableCategory(string category)
        {
            this.elements.Clear();

            foreach (var variable in DesignerControl.Report.Dictionary.Variables)
            {
                if (!variable.IsCategory && variable.Category == category)
                {
                    this.elements.Add(new ElledorVariableElement(this, variable));
                }
            }
        }

        /// <summary>
        /// Lists the system variables with their images.
        /// </summary>
        internal void BuildSystemVariables()
        {
            this.elements.Clear();

            string[] systemVariables = ElledorSystemVariablesHelper.GetSystemVariables();
            ElledorDictImageId[] systemVariablesId = ElledorSystemVariablesHelper.GetSystemVariablesId();

            // The two arrays are paired by index, so name i is shown with image i.
            for (int index = 0; index < systemVariables.Length; index++)
            {
                this.elements.Add(new ElledorSystemVariableElement(this, systemVariables[index], systemVariablesId[index]));
            }
        }

        /// <summary>
        /// Adds one folder per function category. Functions inside a folder are loaded later, by
        /// BuildFunctionFolderAsync.
        /// </summary>
        internal void BuildFunctions()
        {
            this.elements.Clear();

            string[] functionFolders = ElledorFunctionsContainer.GetFunctionCategories();
            
            for (int index = 0; index < functionFolders.Length; index++)
            {
                this.elements.Add(new ElledorFunctionFolderElement(this, functionFolders[index]));
            }
        }

        /// <summary>
        /// Clears the list before the awaited load, so the old folder's items disappear at once.
        /// </summary>
        internal async Task BuildFunctionFolderAsync(string category)
        {
            this.elements.Clear();

            string errorMessage = await ElledorFunctionsContainer.LoadFunctionCategoryAsync(category);
            // A non-null message means the category failed to load; the error is shown and the
            // list stays empty.
            if (errorMessage != null)
            {
                await ElledorMessageBox.ShowAsync(errorMessage, ElledorLocalization.Get("Errors", "Error"), ElledorMessageBoxButton.OK);
            }
            else
            {
                // Adds functions in the order returned for the category.
                var functions = ElledorFunctions.GetFunctionsByCategory(category);

                int cntFunctions = functions.Count;
                for (int index = 0; index < cntFunctions; index++)
                {
                    this.elements.Add(new ElledorFunctionElement(this, functions[index]));
                }
            }
        }

        /// <summary>
        /// Adds one entry per registered custom text format service.
        /// </summary>
        internal void BuildFormats()
        {
            this.elements.Clear();

            List<ElledorService> services = ElledorConfig.GetServices(ElledorLoadServiceType.CustomTextFormats);

            // foreach casts each item to ElledorFormatService, so every service returned for
            // CustomTextFormats must be of that type.
            foreach (ElledorFormatService service in services)
            {
                this.elements.Add(new ElledorFormatElement(this, service));
            }
        }

        /// <summary>
        /// Delegates to the designer control, so all visibility rules live there.
        /// </summary>
        private bool RestrictionsIsAllowShow(string name, ElledorDataType dataType)
        {
            return DesignerControl.RestrictionsIsAllowShow(name, dataType);
        }

        /// <summary>
        /// Hides internal columns of business-object sources: names starting with "_ID",
        /// "_parentID" or "_Current". The ordinal prefix match is case-sensitive, so "_IDX" is
        /// hidden but "_ParentID" is not.
        /// </summary>
        private static bool IsSkipColumn(ElledorDataColumn column)
        {
            if (column.DataSource is ElledorBusinessObjectSource)
            {
                if (column.Name.StartsWith("_ID", StringComparison.Ordinal) ||
                    column.Name.StartsWith("_parentID", StringComparison.Ordinal) ||
                    column.Name.StartsWith("_Current", StringComparison.Ordinal))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Picks a column's icon. Calculated columns use the Calc set. Other columns use the data
        /// set, chosen by whether the owning data source, or else the owning business object, is
        /// inherited. A column with no owner gets the plain string icon.
        /// </summary>
        internal static ElledorDictImageId GetImageIdFromColumn(ElledorDataColumn column)
        {
            if (column is ElledorCalcDataColumn)
            {
                // The data source takes priority over the business object when deciding whether
                // the owner is inherited.
                bool isCalcColumn = column.DataSource != null ? !column.DataSource.Inherited : !column.BusinessObject.Inherited;
                return GetCalcColumnImageIdFromType(column.Type, isCalcColumn);
            }
            else if (column.DataSource != null)
            {
                return GetDataColumnImageIdFromType(column.Type, !column.DataSource.Inherited);
            }
            else if(column.BusinessObject != null)
            {
                return GetDataColumnImageIdFromType(column.Type, !column.BusinessObject.Inherited);
            }

            // Reached only by a non-calculated column that has neither a data source nor a
            // business object.
            return ElledorDictImageId.DataStringColumn;
        }

        #region Static.Methods
        /// <summary>
        /// Checks run in a fixed order, with nullable forms matched alongside plain ones. Example:
        /// int? gives CalcIntColumn, or CalcIntColumnInh when inherited. int[] reaches the IsArray
        /// test, and any other type, such as Guid, gets the string icon.
        /// </summary>
        private static ElledorDictImageId GetCalcColumnImageIdFromType(Type type, bool isCalcColumn)
        {
            if (type == typeof(bool) || type == typeof(bool?))
                return isCalcColumn ? ElledorDictImageId.CalcBoolColumn : ElledorDictImageId.CalcBoolColumnInh;

            else if (type == typeof(char) || type == typeof(char?))
                return isCalcColumn ? ElledorDictImageId.CalcCharColumn : ElledorDictImageId.CalcCharColumnInh;

            else if (type == typeof(DateTime) || type == typeof(TimeSpan) ||
                type == typeof(DateTime?) || type == typeof(TimeSpan?))
                return isCalcColumn ? ElledorDictImageId.CalcDateTimeColumn : ElledorDictImageId.CalcDateTimeColumnInh;

            else if (type == typeof(decimal) || type == typeof(decimal?))
                return isCalcColumn ? ElledorDictImageId.CalcDecimalColumn : ElledorDictImageId.CalcDecimalColumnInh;

            else if (type == typeof(int) || type == typeof(uint) || type == typeof(long) || type == typeof(ulong) ||
                type == typeof(byte) || type == typeof(sbyte) || type == typeof(short) || type == typeof(ushort) ||
                type == typeof(int?) || type == typeof(uint?) || type == typeof(long?) || type == typeof(ulong?) ||
                type == typeof(byte?) || type == typeof(sbyte?) || type == typeof(short?) || type == typeof(ushort?))
                return isCalcColumn ? ElledorDictImageId.CalcIntColumn : ElledorDictImageId.CalcIntColumnInh;

            else if (type == typeof(float) || type == typeof(double) || type == typeof(float?) || type == typeof(double?))
                return isCalcColumn ? ElledorDictImageId.CalcFloatColumn : ElledorDictImageId.CalcFloatColumnInh;

            else if (type == typeof(System.Drawing.Image) || type == typeof(System.Drawing.Bitmap))
                return isCalcColumn ? ElledorDictImageId.CalcImageColumn : ElledorDictImageId.CalcImageColumnInh;

            else if (type.IsArray)
                return isCalcColumn ? ElledorDictImageId.CalcArrayColumn : ElledorDictImageId.CalcArrayColumnInh;

            else
                return isCalcColumn ? ElledorDictImageId.CalcStringColumn : ElledorDictImageId.CalcStringColumnInh;
        }

        /// <summary>
        /// Same order as the Calc mapping, extended with the report range and list types. When the
        /// flag is false, the Range/List ids are returned instead. Example: long from a
        /// non-inherited source gives DataIntColumn, but from an inherited one RangeInt. GuidRange
        /// shares the string-range icon.
        /// </summary>
        private static ElledorDictImageId GetDataColumnImageIdFromType(Type type, bool isDataColumn)
        {
            #region Ranges
            // DateTime and TimeSpan, including their nullable forms, share one icon, as do all
            // integer widths.
            if (type == typeof(bool) || type == typeof(bool?))
                return isDataColumn ? ElledorDictImageId.DataBoolColumn : ElledorDictImageId.RangeBool;

            else if (type == typeof(char) || type == typeof(char?))
                return isDataColumn ? ElledorDictImageId.DataCharColumn : ElledorDictImageId.RangeChar;

            else if (type == typeof(DateTime) || type == typeof(TimeSpan) ||
                type == typeof(DateTime?) || type == typeof(TimeSpan?))
                return isDataColumn ? ElledorDictImageId.DataDateTimeColumn : ElledorDictImageId.RangeDateTime;

            else if (type == typeof(decimal) || type == typeof(decimal?))
                return isDataColumn ? ElledorDictImageId.DataDecimalColumn : ElledorDictImageId.RangeDecimal;

            else if (type == typeof(int) || type == typeof(uint) || type == typeof(long) || type == typeof(ulong) ||
                type == typeof(byte) || type == typeof(sbyte) || type == typeof(short) || type == typeof(ushort) ||
                type == typeof(int?) || type == typeof(uint?) || type == typeof(long?) || type == typeof(ulong?) ||
                type == typeof(byte?) || type == typeof(sbyte?) || type == typeof(short?) || type == typeof(ushort?))
                return isDataColumn ? ElledorDictImageId.DataIntColumn : ElledorDictImageId.RangeInt;

            else if (type == typeof(float) || type == typeof(double) || type == typeof(float?) || type == typeof(double?))
                return isDataColumn ? ElledorDictImageId.DataFloatColumn : ElledorDictImageId.RangeFloat;

            else if (type == typeof(System.Drawing.Image) || type == typeof(System.Drawing.Bitmap))
                return isDataColumn ? ElledorDictImageId.DataImageColumn : ElledorDictImageId.RangeImage;

            else if (type == typeof(CharRange))
                return isDataColumn ? ElledorDictImageId.DataCharRangeColumn : ElledorDictImageId.CharRange;

            else if (type == typeof(DateTimeRange) || type == typeof(TimeSpanRange))
                return isDataColumn ? ElledorDictImageId.DataDateTimeRangeColumn : ElledorDictImageId.DateTimeRange;

            else if (type == typeof(DecimalRange))
                return isDataColumn ? ElledorDictImageId.DataDecimalRangeColumn : ElledorDictImageId.DecimalRange;

            else if (type == typeof(IntRange) || type == typeof(LongRange) || type == typeof(ByteRange) || type == typeof(ShortRange))
                return isDataColumn ? ElledorDictImageId.DataIntRangeColumn : ElledorDictImageId.IntRange;

            else if (type == typeof(FloatRange) || type == typeof(DoubleRange))
                return isDataColumn ? ElledorDictImageId.DataFloatRangeColumn : ElledorDictImageId.FloatRange;

            else if (type == typeof(StringRange) || type == typeof(GuidRange))
                return isDataColumn ? ElledorDictImageId.DataStringRangeColumn : ElledorDictImageId.StringRange;
            #endregion

            #region Lists
            else if (type == typeof(BoolList))
                return isDataColumn ? ElledorDictImageId.DataBoolListColumn : ElledorDictImageId.ListBool;

            else if (type == typeof(StringList) || type == typeof(GuidList))
                return isDataColumn ? ElledorDictImageId.DataStringListColumn : ElledorDictImageId.ListString;

            else if (type == typeof(CharList))
                return isDataColumn ? ElledorDictImageId.DataCharListColumn : ElledorDictImageId.ListChar;

            else if (type == typeof(DateTimeList) || type == typeof(TimeSpanList))
                return isDataColumn ? ElledorDictImageId.DataDateTimeListColumn : ElledorDictImageId.ListDateTime;

            else if (type == typeof(DecimalList))
                return isDataColumn ? ElledorDictImageId.DataDecimalListColumn : ElledorDictImageId.ListDecimal;

            else if (type == typeof(IntList) || type == typeof(LongList) || type == typeof(ByteList) || type == typeof(ShortList))
                return isDataColumn ? ElledorDictImageId.DataIntListColumn : ElledorDictImageId.ListInt;

            else if (type == typeof(FloatList) || type == typeof(DoubleList))
                return isDataColumn ? ElledorDictImageId.DataFloatListColumn : ElledorDictImageId.ListFloat;
            #endregion

            else if (type.IsArray)
                return isDataColumn ? ElledorDictImageId.DataArrayColumn : ElledorDictImageId.RangeArray;

            else
                return isDataColumn ? ElledorDictImageId.DataStringColumn : ElledorDictImageId.RangeString;
        }

        /// <summary>
        /// Variables reuse the data-column mapping, with the variable's own Inherited flag choosing
        /// between the two sets. Example: an inherited bool variable gives RangeBool.
        /// </summary>
        internal static ElledorDictImageId GetImageIdFromVariable(ElledorVariable variable)
        {
            return GetDataColumnImageIdFromType(variable.Type, !variable.Inherited);
        }
        #endregion
        #endregion

        #region Methods.Events
        /// <summary>
        /// Copies the delegate into a local before the null check, so a handler removed in between
        /// cannot cause a null call.
        /// </summary>
        protected void OnAdditionalButtonClick(object sender, bool isButtonOK)
        {
            ElledorDictionaryButtonEventHandler handler = this.AdditionalButtonClick;
            if (handler != null) handler(sender, isButtonOK);
        }

        /// <summary>
        /// Reports OK as true.
        /// </summary>
        private void AdditionalButtonOKClick(object sender, RoutedEventArgs e)
        {
            this.OnAdditionalButtonClick(this, true);
        }

        /// <summary>
        /// Reports Cancel as false; both buttons send this service as the sender.
        /// </summary>
        private void AdditionalButtonCancelClick(object sender, RoutedEventArgs e)
        {
            this.OnAdditionalButtonClick(this, false);
        }

        /// <summary>
        /// Starts a drag from the grid. With no items the drag is cancelled; otherwise the payload
        /// is the first item's position in elements, not the element itself.
        /// </summary>
        private void DictGridViewDragItemsStarting(object sender, DragItemsStartingEventArgs e)
        {
            if (e.Items.Count == 0)
            {
                e.Cancel = true;
            }
            else
            {
                var elem = (ElledorDictionaryElement)e.Items[0];
                // IndexOf compares against the current contents of elements, so the stored index
                // means something only while the grid still shows the same list.
                int index = this.elements.IndexOf(elem);

                // Drop targets read the value back with the key "DictDragElement".
                e.Data.SetData("DictDragElement", index);
            }
        }
        #endregion
    }
}
