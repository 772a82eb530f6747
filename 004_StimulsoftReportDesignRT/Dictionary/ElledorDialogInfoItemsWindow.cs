/*
 * Hosts a dialog for editing the list of dialog info items attached to a dictionary variable,
 * keyed by the variable's .NET type. The constructor stores the caller's item list and the type,
 * then localizes the window and builds an observable collection of row elements that the grid
 * shows through cvs1. The add buttons create either a typed value item or an expression item and
 * push it into both the stored list and that collection. The grid's selection sets the designer's
 * properties panel, and GetItems reads the result back from the collection.
 */
#region Using directives
using System.Collections.Generic;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Stimulsoft.Report.Dictionary;
using System.Collections.ObjectModel;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.GridViewElements;
using System.Linq;
using Stimulsoft.Controls.RT.Controls;
using System;
using Stimulsoft.Report.RT.HelpOnline;
#endregion

namespace Stimulsoft.Report.Design.RT.Dictionary
{
    internal sealed partial class ElledorDialogInfoItemsWindow : ElledorWindow
    {
        #region Methods.View

        private readonly ElledorDesignerControl designerControl;
        private readonly ElledorVariableEditPage variablePage;
        /// <summary>
        /// The same list instance the caller passed in, so items added here are also appended to
        /// the caller's list.
        /// </summary>
        private List<ElledorDialogInfoItem> Items;
        private readonly Type variableType;
        /// <summary>
        /// Rows bound to the grid; stays null until Build finds items or the first add creates it.
        /// </summary>
        private ObservableCollection<ElledorDialogInfoItemElement> data;

        protected override async void HelpButtonClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/data_data_dictionary_variables_panel_request_from_user_items_dialog.htm");
        }

        private void Localize()
        {
            // The buttons get automation names here because the window sets no visible captions on
            // them.
            Title = ElledorLocalization.Get("PropertyMain", "Items");
            AutomationProperties.SetName(this.buttonAddValue, ElledorLocalization.Get("FormDictionaryDesigner", "ValueNew"));
            AutomationProperties.SetName(this.buttonAddExpression, ElledorLocalization.Get("FormDictionaryDesigner", "ExpressionNew"));
            AutomationProperties.SetName(this.buttonRemove, ElledorLocalization.Get("Buttons", "Remove"));
        }

        private void Build()
        {
            // With no items, data stays null and the grid gets no source until AddNewItem supplies
            // one.
            if ((this.Items == null) || (this.Items.Count == 0))
                return;

            this.data = new ObservableCollection<ElledorDialogInfoItemElement>();
            foreach (var item in this.Items)
            {
                ElledorDictImageId imageId;
                // Both expression kinds, plain and range, get the expression icon, matching the
                // icon ButtonAddExpressionClick uses.
                if ((item is ElledorExpressionDialogInfoItem) || (item is ElledorExpressionRangeDialogInfoItem))
                    imageId = ElledorDictImageId.ExpressionDataColumn16;
                else
                    imageId = ElledorDictImageId.DataColumn16;

                this.data.Add(new ElledorDialogInfoItemElement(variablePage, item, imageId));
            }
            this.cvs1.Source = this.data;
            // Selecting the first row raises GridViewSelectionChanged, which loads that item into
            // the properties panel.
            this.gridView.SelectedIndex = 0;
        }

        /// <summary>
        /// Maps the variable's type to a matching value item: integral scalars, nullables and lists
        /// share one long-based item, float and double share a double-based item, and so on; for
        /// example int? gives a long item. If no branch in either chain matches, null is returned.
        /// </summary>
        private ElledorDialogInfoItem NewDialogInfoItem()
        {
            ElledorDialogInfoItem item = null;

            if ((this.variableType == typeof(sbyte)) || (this.variableType == typeof(ushort)) || (this.variableType == typeof(uint)) || (this.variableType == typeof(ulong)) ||
                (this.variableType == typeof(byte)) || (this.variableType == typeof(short)) || (this.variableType == typeof(int)) || (this.variableType == typeof(long)) ||
                (this.variableType == typeof(sbyte?)) || (this.variableType == typeof(ushort?)) || (this.variableType == typeof(uint?)) || (this.variableType == typeof(ulong?)) ||
                (this.variableType == typeof(byte?)) || (this.variableType == typeof(short?)) || (this.variableType == typeof(int?)) || (this.variableType == typeof(long?)) ||
                (this.variableType == typeof(ByteList)) || (this.variableType == typeof(ShortList)) || (this.variableType == typeof(IntList)) || (this.variableType == typeof(LongList)))
            {
                item = new ElledorLongDialogInfoItem();
            }
            else if ((this.variableType == typeof(string)) || (this.variableType == typeof(StringList)))
            {
                item = new ElledorStringDialogInfoItem();
            }
            else if ((this.variableType == typeof(double)) || (this.variableType == typeof(float)) || (this.variableType == typeof(double?)) ||(this.variableType == typeof(float?)) || (this.variableType == typeof(FloatList)) || (this.variableType == typeof(DoubleList)))
            {
                item = new ElledorDoubleDialogInfoItem();
            }
            else if ((this.variableType == typeof(decimal)) || (this.variableType == typeof(decimal?)) || (this.variableType == typeof(DecimalList)))
            {
                item = new ElledorDecimalDialogInfoItem();
            }
            else if ((this.variableType == typeof(DateTime)) || (this.variableType == typeof(DateTimeList)) || (this.variableType == typeof(DateTime?)))
            {
                item = new ElledorDateTimeDialogInfoItem();
            }
            else if ((this.variableType == typeof(TimeSpan)) || (this.variableType == typeof(TimeSpanList)) || (this.variableType == typeof(TimeSpan?)))
            {
                item = new ElledorTimeSpanDialogInfoItem();
            }
            else if ((this.variableType == typeof(bool)) || (this.variableType == typeof(bool?)) || (this.variableType == typeof(BoolList)))
            {
                item = new ElledorBoolDialogInfoItem();
            }
            else if ((this.variableType == typeof(char)) || (this.variableType == typeof(char?)) || (this.variableType == typeof(CharList)))
            {
                item = new ElledorCharDialogInfoItem();
            }
            else if ((this.variableType == typeof(System.Guid)) || (this.variableType == typeof(System.Guid?)) || (this.variableType == typeof(GuidList)))
            {
                item = new ElledorGuidDialogInfoItem();
            }
            else if (this.variableType == typeof(System.Drawing.Image))
            {
                item = new ElledorImageDialogInfoItem();
            }

            // A separate chain for range types; they match none of the scalar checks above, so at
            // most one of the two chains assigns. For example FloatRange gives a double range
            // item.
            if ((this.variableType == typeof(ByteRange)) || (this.variableType == typeof(ShortRange)) || (this.variableType == typeof(IntRange)) || (this.variableType == typeof(LongRange)))
            {
                item = new ElledorLongRangeDialogInfoItem();
            }else if (this.variableType == typeof(StringRange))
            {
                item = new ElledorStringRangeDialogInfoItem();
            }
            else if ((this.variableType == typeof(DoubleRange)) || (this.variableType == typeof(FloatRange)))
            {
                item = new ElledorDoubleRangeDialogInfoItem();
            }
            else if (this.variableType == typeof(DecimalRange))
            {
                item = new ElledorDecimalRangeDialogInfoItem();
            }
            else if (this.variableType == typeof(DateTimeRange))
            {
                item = new ElledorDateTimeRangeDialogInfoItem();
            }
            else if (this.variableType == typeof(TimeSpanRange))
            {
                item = new ElledorTimeSpanRangeDialogInfoItem();
            }
            else if (this.variableType == typeof(CharRange))
            {
                item = new ElledorCharRangeDialogInfoItem();
            }
            else if (this.variableType == typeof(GuidRange))
            {
                item = new ElledorGuidRangeDialogInfoItem();
            }

            return item;
        }

        private void AddNewItem(ElledorDialogInfoItem item, ElledorDictImageId imageId)
        {
            if (this.Items == null)
                this.Items = new List<ElledorDialogInfoItem>();

            this.Items.Add(item);

            // The collection is created lazily here when Build returned early on an empty list,
            // and the source is bound before the first row is added.
            if (this.data == null)
            {
                this.data = new ObservableCollection<ElledorDialogInfoItemElement>();
                this.cvs1.Source = this.data;
            }
            this.data.Add(new ElledorDialogInfoItemElement(variablePage, item, imageId));

            // Selects the new last row, so the properties panel switches to the item just added.
            this.gridView.SelectedIndex = this.data.Count - 1;
        }

        /// <summary>
        /// Builds a fresh list from the grid rows in their displayed order, so rows removed in the
        /// dialog are left out; with no rows it returns an empty list, never null.
        /// </summary>
        public List<ElledorDialogInfoItem> GetItems()
        {
            var items = new List<ElledorDialogInfoItem>();
            if ((this.data != null) && (this.data.Count > 0))
            {
                items.AddRange(this.data.Select(item => item.Item));
            }

            return items;
        }

        private void ButtonAddValueClick(object sender, RoutedEventArgs e)
        {
            var item = NewDialogInfoItem();
            // The value item's kind comes from the variable type, so each added row matches the
            // variable it belongs to.
            AddNewItem(item, ElledorDictImageId.DataColumn16);
        }

        private void ButtonAddExpressionClick(object sender, RoutedEventArgs e)
        {
            ElledorDialogInfoItem item;
            // When FindType reports the variable type as related to Range, a range expression item
            // is created, otherwise a single expression item.
            if (ElledorTypeFinder.FindType(this.variableType, typeof(Range)))
            {
                item = new ElledorExpressionRangeDialogInfoItem();
            }
            else
            {
                item = new ElledorExpressionDialogInfoItem();
            }
            AddNewItem(item, ElledorDictImageId.ExpressionDataColumn16);
        }

        private void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            // Only the grid's collection is changed here; Items keeps the removed entry, and
            // GetItems reads data, not Items.
            var index = this.gridView.SelectedIndex;
            this.data.RemoveAt(index);
            // Selection moves to the previous row, or stays at 0 for the first one: removing index
            // 2 of 3 rows selects 1, and removing index 0 of 3 selects the new row 0.
            if (index > 0) index--;
            // When the last row goes, nothing is selected, and the selection handler disables
            // Remove and clears the properties panel.
            if (this.data.Count > 0) this.gridView.SelectedIndex = index;
        }

        private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection leaves Remove nothing to delete, so the button is disabled and the
            // properties panel is cleared.
            if (this.gridView.SelectedItem == null)
            {
                this.buttonRemove.IsEnabled = false;
                designerControl.PropertiesPanelService.SelectedObject = null;
            }
            else
            {
                this.buttonRemove.IsEnabled = true;
                // The panel edits the underlying item, not the row element, so property changes go
                // straight to the item GetItems later returns.
                designerControl.PropertiesPanelService.SelectedObject = ((ElledorDialogInfoItemElement)this.gridView.SelectedItem).Item;
            }
        }

        /// <summary>
        /// Runs after a property grid edit and asks the selected row element to raise its change
        /// notification, so the row bound to it can show the edit.
        /// </summary>
        internal void PropertyGridChangeValue(object sender, EventArgs e)
        {
            ((ElledorDialogInfoItemElement)this.gridView.SelectedItem).InvokePropertyChanged();
        }
        #endregion

        #region Constructors.View
        /// <summary>
        /// Needs both the variable page, which each row element receives, and the designer control,
        /// whose properties panel follows the grid selection.
        /// </summary>
        public ElledorDialogInfoItemsWindow(ElledorVariableEditPage variablePage, ElledorDesignerControl designerControl, List<ElledorDialogInfoItem> items, Type variableType)
        {
            this.InitializeComponent();
            // In the XAML designer only the layout is built, so the preview runs without
            // arguments, localization or data.
            if (DesignMode.DesignModeEnabled)
                return;

            this.HasHelpButton = true;
            this.ShowInCenter = true;
            this.designerControl = designerControl;
            this.variablePage = variablePage;
            this.Items = items;
            this.variableType = variableType;

            this.Localize();
            // Localize runs before Build, and Build's initial selection needs designerControl, so
            // the fields must be set before either call.
            this.Build();
        }
        #endregion
    }
}
