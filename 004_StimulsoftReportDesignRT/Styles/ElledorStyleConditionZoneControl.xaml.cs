/*
 * Builds the editor panel for one style condition. Check boxes choose which parts of the condition
 * are active, five combo boxes choose an operation for each part, three tile menus choose flag
 * values, a text box holds a component name and an up-down control holds the nested level. The
 * constructor stores the incoming placement, component type and location flags in fields and fills
 * the operation combo boxes. It then runs both check-box handlers once, so visibility and enabled
 * states match the incoming condition type. Each tile menu is filled lazily by the handler the
 * first time its check box is on, with tiles marked from the stored fields. Callers read the
 * results back through the GetActual methods, which rebuild each field from the selected tiles,
 * and through PlacementNestedLevel.
 */
using System.Collections.Generic;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Report.Design.RT.Styles
{
    #region ElledorStyleConditionZoneControl.xaml
    /// <summary>
    /// Interaction logic for ElledorStyleConditionZoneControl.xaml
    /// </summary>
    internal sealed partial class ElledorStyleConditionZoneControl : UserControl
    {
        #region class ElledorStyleComponentPlacementItem
        /// <summary>
        /// Pairs a placement flag with its display text. The text is looked up once, when the item
        /// is built, from the given localization category and key, so the placement list can draw
        /// its labels from more than one category.
        /// </summary>
        private struct ElledorStyleComponentPlacementItem
        {
            public readonly ElledorStyleComponentPlacement Placement;
            public readonly string Text;

            public ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement placement, string category, string key)
            {
                this.Placement = placement;
                // The looked-up string is stored in the item, so tiles built from it keep this
                // text.
                this.Text = ElledorLocalization.Get(category, key);
            }
        }
        #endregion

        #region class ElledorStyleComponentTypeItem
        /// <summary>
        /// Pairs a component-type flag, held in the field named Placement, with its text, which is
        /// always looked up in the PropertyEnum category.
        /// </summary>
        private struct ElledorStyleComponentTypeItem
        {
            public readonly ElledorStyleComponentType Placement;
            public readonly string Text;

            public ElledorStyleComponentTypeItem(ElledorStyleComponentType placement, string key)
            {
                this.Placement = placement;
                this.Text = ElledorLocalization.Get("PropertyEnum", key);
            }
        }
        #endregion

        #region class ElledorStyleLocationItem
        /// <summary>
        /// Pairs a location flag with its text. isToolBarCategory switches the lookup from
        /// PropertyEnum to Toolbars, and the two centering entries in MenuLocationInitialize use
        /// that switch.
        /// </summary>
        private struct ElledorStyleLocationItem
        {
            public readonly ElledorStyleLocation Location;
            public readonly string Text;

            public ElledorStyleLocationItem(ElledorStyleLocation location, string key, bool isToolBarCategory = false)
            {
                this.Location = location;
                this.Text = isToolBarCategory ? ElledorLocalization.Get("Toolbars", key) : ElledorLocalization.Get("PropertyEnum", key);
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Working copies of the three flag values. The constructor sets them, a menu reads its
        /// field to pre-select tiles when it is first filled, and the matching GetActual method
        /// overwrites the field once that menu has tiles.
        /// </summary>
        private ElledorStyleComponentPlacement Placement;
        private ElledorStyleComponentType ComponentType;
        private ElledorStyleLocation Location;
        #endregion

        #region Properties
        /// <summary>
        /// Nested level is kept only in the intUpDownNumberOfColumns control, with no backing
        /// field, so the constructor's value and the user's edits are read from the same place.
        /// </summary>
        public int PlacementNestedLevel
        {
            get
            {
                return intUpDownNumberOfColumns.Value;
            }
            set
            {
                intUpDownNumberOfColumns.Value = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the check-box captions; the constructor calls it after the combo boxes have been
        /// filled.
        /// </summary>
        private void Localize()
        {
            this.checkBoxPlacement.Content = ElledorLocalization.Get("PropertyMain", "Placement");
            this.checkBoxComponentType.Content = ElledorLocalization.Get("PropertyEnum", "ElledorStyleConditionTypeComponentType");
            this.checkBoxLocation.Content = ElledorLocalization.Get("PropertyMain", "Location");
            this.checkBoxName.Content = ElledorLocalization.Get("PropertyMain", "Name");
            this.checkBoxPlacementNestedLevel.Content = ElledorLocalization.Get("PropertyMain", "NestedLevel");
        }

        /// <summary>
        /// Maps an operation to the localized text that the operation combo boxes hold, so
        /// SelectedValue can select an item by its text. Any operation not in the switch leaves
        /// name null and yields an empty string. For example, EqualTo becomes the PropertyEnum text
        /// for ElledorFilterConditionEqualTo, the same string that is added as the first item of
        /// every combo box.
        /// </summary>
        private static string ConvertConditionToString(ElledorStyleConditionOperation operation)
        {
            string name = null;
            switch (operation)
            {
                case ElledorStyleConditionOperation.EqualTo:
                    name = "ElledorFilterConditionEqualTo";
                    break;

                case ElledorStyleConditionOperation.NotEqualTo:
                    name = "ElledorFilterConditionNotEqualTo";
                    break;

                case ElledorStyleConditionOperation.GreaterThan:
                    name = "ElledorFilterConditionGreaterThan";
                    break;

                case ElledorStyleConditionOperation.GreaterThanOrEqualTo:
                    name = "ElledorFilterConditionGreaterThanOrEqualTo";
                    break;

                case ElledorStyleConditionOperation.LessThan:
                    name = "ElledorFilterConditionLessThan";
                    break;

                case ElledorStyleConditionOperation.LessThanOrEqualTo:
                    name = "ElledorFilterConditionLessThanOrEqualTo";
                    break;

                case ElledorStyleConditionOperation.Containing:
                    name = "ElledorFilterConditionContaining";
                    break;

                case ElledorStyleConditionOperation.NotContaining:
                    name = "ElledorFilterConditionNotContaining";
                    break;

                case ElledorStyleConditionOperation.BeginningWith:
                    name = "ElledorFilterConditionBeginningWith";
                    break;

                case ElledorStyleConditionOperation.EndingWith:
                    name = "ElledorFilterConditionEndingWith";
                    break;
            }

            return name != null ? ElledorLocalization.Get("PropertyEnum", name) : string.Empty;
        }

        /// <summary>
        /// Returns the location flags to use for the condition. A collapsed menu means the Location
        /// part is off, so None is returned whatever the field holds. A visible menu with no tiles
        /// has not been filled yet, so the stored field is returned unchanged. Otherwise the field
        /// is rebuilt by OR-ing the Tag of every selected tile: selecting TopLeft and Bottom gives
        /// TopLeft | Bottom. The rebuilt value stays in the field for later calls.
        /// </summary>
        internal ElledorStyleLocation GetActualStyleLocation()
        {
            if (this.menuLocation.Visibility == Visibility.Collapsed)
                return ElledorStyleLocation.None;

            if (this.menuLocation.Items.Count == 0)
                return this.Location;

            // Reset before OR-ing, so tiles that were deselected since the last call drop out of
            // the result.
            Location = ElledorStyleLocation.None;
            foreach (ElledorGridViewItem item in this.menuLocation.SelectedItems)
            {
                // Tag holds the enum value that MenuLocationInitialize set when it built the tile.
                var location = (ElledorStyleLocation)item.Tag;
                this.Location |= location;
            }
            return Location;
        }

        /// <summary>
        /// Handles the component-type menu and field in the same three cases as
        /// GetActualStyleLocation. A collapsed menu gives None, an unfilled menu gives the stored
        /// field, and otherwise the OR of the selected tiles' tags replaces the field.
        /// </summary>
        internal ElledorStyleComponentType GetActualStyleComponentType()
        {
            if (this.menuComponentType.Visibility == Visibility.Collapsed)
                return ElledorStyleComponentType.None;

            if (this.menuComponentType.Items.Count == 0)
                return this.ComponentType;

            ComponentType = ElledorStyleComponentType.None;
            foreach (ElledorGridViewItem item in this.menuComponentType.SelectedItems)
            {
                var componentType = (ElledorStyleComponentType)item.Tag;
                this.ComponentType |= componentType;
            }
            return ComponentType;
        }

        /// <summary>
        /// Handles placement in the same three cases. A collapsed menu gives None and an unfilled
        /// menu gives the stored field. Otherwise the field becomes the OR of the selected tiles'
        /// tags, for example ReportTitleBand | DataBand when those two tiles are selected.
        /// </summary>
        internal ElledorStyleComponentPlacement GetActualStyleComponentPlacement()
        {
            if (this.menuPlacement.Visibility == Visibility.Collapsed)
                return ElledorStyleComponentPlacement.None;

            if (this.menuPlacement.Items.Count == 0)
                return this.Placement;

            Placement = ElledorStyleComponentPlacement.None;
            foreach (ElledorGridViewItem item in this.menuPlacement.SelectedItems)
            {
                var placement = (ElledorStyleComponentPlacement)item.Tag;
                this.Placement |= placement;
            }
            return Placement;
        }

        /// <summary>
        /// Fills the placement menu once. The Items.Count guard makes repeat calls from the
        /// check-box handler do nothing, so the tiles and their selection survive the check box
        /// being turned off and on again.
        /// </summary>
        private void MenuPlacementInitialize()
        {
            if (this.menuPlacement.Items.Count > 0)
                return;

            // The order of this array is the tile order in the menu. Most labels come from the
            // Components category; OddStyle and EvenStyle come from PropertyMain.
            var items = new[]
                {
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.ReportTitleBand, "Components", "ElledorReportTitleBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.ReportSummaryBand, "Components", "ElledorReportSummaryBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.PageHeaderBand, "Components", "ElledorPageHeaderBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.PageFooterBand, "Components", "ElledorPageFooterBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.GroupHeaderBand, "Components", "ElledorGroupHeaderBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.GroupFooterBand, "Components", "ElledorGroupFooterBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.HeaderBand, "Components", "ElledorHeaderBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.FooterBand, "Components", "ElledorFooterBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.ColumnHeaderBand, "Components", "ElledorColumnHeaderBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.ColumnFooterBand, "Components", "ElledorColumnFooterBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.DataBand, "Components", "ElledorDataBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.OddStyle, "PropertyMain", "OddStyle"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.EvenStyle, "PropertyMain", "EvenStyle"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.Table, "Components", "ElledorTable"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.HierarchicalBand, "Components", "ElledorHierarchicalBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.ChildBand, "Components", "ElledorChildBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.EmptyBand, "Components", "ElledorEmptyBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.OverlayBand, "Components", "ElledorOverlayBand"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.Panel, "Components", "ElledorPanel"),
                    new ElledorStyleComponentPlacementItem(ElledorStyleComponentPlacement.Page, "Components", "ElledorPage"),
                };

            foreach (ElledorStyleComponentPlacementItem item in items)
            {
                // Each tile carries its flag in Tag, and GetActualStyleComponentPlacement reads it
                // back from there. A tile starts selected when its flag shares any bit with the
                // stored Placement field. With Placement = ReportTitleBand | DataBand only those
                // two tiles start selected, and with None no tile does.
                var gridViewItem = new ElledorGridViewItem
                {
                    Width = 102,
                    Height = 102,
                    Background = Brushes.White,
                    Foreground = Brushes.Black,
                    FontSize = 12,
                    FontWeight = FontWeights.SemiLight,
                    Content = item.Text,
                    Tag = item.Placement,
                    IsSelected = (Placement & item.Placement) > 0,
                };
                this.menuPlacement.Items.Add(gridViewItem);
            }
        }

        /// <summary>
        /// Fills the component-type menu once, in the same way as MenuPlacementInitialize,
        /// pre-selecting each tile whose flag overlaps the stored ComponentType field.
        /// </summary>
        private void MenuComponentTypeInitialize()
        {
            if (this.menuComponentType.Items.Count > 0)
                return;

            var items = new[]
                {
                    new ElledorStyleComponentTypeItem(ElledorStyleComponentType.Text, "ElledorStyleComponentTypeText"),
                    new ElledorStyleComponentTypeItem(ElledorStyleComponentType.Primitive, "ElledorStyleComponentTypePrimitive"),
                    new ElledorStyleComponentTypeItem(ElledorStyleComponentType.Image, "ElledorStyleComponentTypeImage"),
                    new ElledorStyleComponentTypeItem(ElledorStyleComponentType.CrossTab, "ElledorStyleComponentTypeCrossTab"),
                    new ElledorStyleComponentTypeItem(ElledorStyleComponentType.Chart, "ElledorStyleComponentTypeChart"),
                    new ElledorStyleComponentTypeItem(ElledorStyleComponentType.CheckBox, "ElledorStyleComponentTypeCheckBox"),
                };

            foreach (ElledorStyleComponentTypeItem item in items)
            {
                // Tag gets the component-type flag from the item's Placement field, and
                // GetActualStyleComponentType reads it back from there.
                var gridViewItem = new ElledorGridViewItem
                {
                    Width = 102,
                    Height = 102,
                    Background = Brushes.White,
                    Foreground = Brushes.Black,
                    FontSize = 12,
                    FontWeight = FontWeights.SemiLight,
                    Content = item.Text,
                    Tag = item.Placement,
                    IsSelected = (ComponentType & item.Placement) > 0,
                };
                this.menuComponentType.Items.Add(gridViewItem);
            }
        }

        /// <summary>
        /// Fills the location menu once, pre-selecting each tile whose flag overlaps the stored
        /// Location field.
        /// </summary>
        private void MenuLocationInitialize()
        {
            if (this.menuLocation.Items.Count > 0)
                return;

            // The nine corner and middle positions come first, followed by the single-side and
            // centering entries; only the two centering entries take their text from Toolbars.
            var items = new[]
                {
                    new ElledorStyleLocationItem(ElledorStyleLocation.TopLeft, "ContentAlignmentTopLeft"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.TopCenter, "ContentAlignmentTopCenter"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.TopRight, "ContentAlignmentTopRight"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.MiddleLeft, "ContentAlignmentMiddleLeft"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.MiddleCenter, "ContentAlignmentMiddleCenter"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.MiddleRight, "ContentAlignmentMiddleRight"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.BottomLeft, "ContentAlignmentBottomLeft"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.BottomCenter, "ContentAlignmentBottomCenter"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.BottomRight, "ContentAlignmentBottomRight"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.Left, "HorizontalAlignmentLeft"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.CenterHorizontal, "CenterHorizontally", true),
                    new ElledorStyleLocationItem(ElledorStyleLocation.Right, "HorizontalAlignmentRight"),
                    new ElledorStyleLocationItem(ElledorStyleLocation.CenterVertical, "CenterVertically", true),
                    new ElledorStyleLocationItem(ElledorStyleLocation.Bottom, "ElledorVertAlignmentBottom"),
                };

            foreach (ElledorStyleLocationItem item in items)
            {
                // Tag holds the location flag that GetActualStyleLocation ORs together.
                var gridViewItem = new ElledorGridViewItem
                {
                    Width = 102,
                    Height = 102,
                    Background = Brushes.White,
                    Foreground = Brushes.Black,
                    FontSize = 12,
                    FontWeight = FontWeights.SemiLight,
                    Content = item.Text,
                    Tag = item.Location,
                    IsSelected = (Location & item.Location) > 0,
                };
                this.menuLocation.Items.Add(gridViewItem);
            }
        }

        /// <summary>
        /// Shared handler for the Placement, ComponentType, Location and Name check boxes. It
        /// ignores sender and e and recomputes every section from the current check-box states,
        /// which is why the constructor can call it with nulls. Turning a flag part on shows its
        /// menu and fills it if it is still empty; turning it off only collapses the menu and keeps
        /// its tiles.
        /// </summary>
        private void CheckBoxPlacementCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            bool flag = checkBoxPlacement.IsChecked.GetValueOrDefault();
            if (flag)
            {
                this.menuPlacement.Visibility = Visibility.Visible;
                MenuPlacementInitialize();
            }
            else
            {
                this.menuPlacement.Visibility = Visibility.Collapsed;
            }
            // The nested-level check box can be used only while Placement is on.
            comboBoxOperationPlacement.IsEnabled = flag;
            checkBoxPlacementNestedLevel.IsEnabled = flag;
            comboBoxOperationPlacementNestedLevel.IsEnabled = flag;
            intUpDownNumberOfColumns.IsEnabled = flag;
            // The nested-level inputs need both boxes checked, so this second assignment replaces
            // the one above. With Placement on but nested level off, the up-down control and its
            // combo box end up disabled.
            flag = checkBoxPlacementNestedLevel.IsChecked.GetValueOrDefault() && checkBoxPlacement.IsChecked.GetValueOrDefault();
            intUpDownNumberOfColumns.IsEnabled = flag;
            comboBoxOperationPlacementNestedLevel.IsEnabled = flag;

            // Collapsing this menu is what makes GetActualStyleComponentType return None.
            flag = checkBoxComponentType.IsChecked.GetValueOrDefault();
            if (flag)
            {
                this.menuComponentType.Visibility = Visibility.Visible;
                MenuComponentTypeInitialize();
            }
            else
            {
                this.menuComponentType.Visibility = Visibility.Collapsed;
            }
            comboBoxOperationComponentType.IsEnabled = flag;

            // Collapsing this menu is what makes GetActualStyleLocation return None.
            flag = this.checkBoxLocation.IsChecked.GetValueOrDefault();
            if (flag)
            {
                this.menuLocation.Visibility = Visibility.Visible;
                MenuLocationInitialize();
            }
            else
            {
                this.menuLocation.Visibility = Visibility.Collapsed;
            }
            comboBoxOperationLocation.IsEnabled = flag;

            // Name has no menu; its check box only enables the text box and its operation combo
            // box.
            flag = this.checkBoxName.IsChecked.GetValueOrDefault();
            textBoxName.IsEnabled = flag;
            comboBoxOperationName.IsEnabled = flag;
        }

        /// <summary>
        /// Enables the nested-level inputs from the nested-level check box alone, without looking
        /// at the Placement check box.
        /// </summary>
        private void CheckBoxPlacementNestedLevelCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            bool flag = checkBoxPlacementNestedLevel.IsChecked.GetValueOrDefault();
            intUpDownNumberOfColumns.IsEnabled = flag;
            comboBoxOperationPlacementNestedLevel.IsEnabled = flag;
        }
        #endregion

        #region .ctor
        /// <summary>
        /// Takes the condition type as flags that say which parts are on, one operation for each
        /// part, and the current value of each part.
        /// </summary>
        public ElledorStyleConditionZoneControl(ElledorStyleConditionType type, ElledorStyleConditionOperation operationPlacement,
            ElledorStyleConditionOperation operationPlacementNestedLevel, ElledorStyleConditionOperation operationComponentType,
            ElledorStyleConditionOperation operationLocation, ElledorStyleConditionOperation operationName, ElledorStyleComponentPlacement placement,
            int placementNestedLevel, ElledorStyleComponentType componentType, ElledorStyleLocation location, string componentName)
        {
            this.InitializeComponent();

            // In the XAML designer the control stops after building its visual tree, with no data,
            // captions or handlers.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;

            #region Data
            // Fields are set before any menu is filled, because the menu initializers read them to
            // pre-select tiles.
            this.Placement = placement;
            // Writes straight into the up-down control through the property.
            this.PlacementNestedLevel = placementNestedLevel;
            this.ComponentType = componentType;
            this.Location = location;
            #endregion

            #region Controls
            // IsChecked is set before the handlers are attached below, so these assignments
            // trigger no handler. Each box is on when its bit is present in type.
            this.checkBoxPlacement.IsChecked = (type & ElledorStyleConditionType.Placement) > 0;
            this.checkBoxPlacementNestedLevel.IsChecked = (type & ElledorStyleConditionType.PlacementNestedLevel) > 0;
            this.checkBoxComponentType.IsChecked = (type & ElledorStyleConditionType.ComponentType) > 0;
            this.checkBoxLocation.IsChecked = (type & ElledorStyleConditionType.Location) > 0;
            this.checkBoxName.IsChecked = (type & ElledorStyleConditionType.Name) > 0;

            #region comboBoxOperationPlacement
            // SelectedValue picks the item whose text equals the converted operation; Placement
            // lists only equal and not-equal.
            this.comboBoxOperationPlacement.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
            this.comboBoxOperationPlacement.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));
            this.comboBoxOperationPlacement.SelectedValue = ElledorStyleConditionZoneControl.ConvertConditionToString(operationPlacement);
            #endregion

            #region comboBoxOperationPlacementNestedLevel
            // Nested level is numeric, so its combo box also lists the four ordering comparisons.
            this.comboBoxOperationPlacementNestedLevel.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
            this.comboBoxOperationPlacementNestedLevel.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));
            this.comboBoxOperationPlacementNestedLevel.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThan"));
            this.comboBoxOperationPlacementNestedLevel.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThanOrEqualTo"));
            this.comboBoxOperationPlacementNestedLevel.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThan"));
            this.comboBoxOperationPlacementNestedLevel.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThanOrEqualTo"));
            this.comboBoxOperationPlacementNestedLevel.SelectedValue = ElledorStyleConditionZoneControl.ConvertConditionToString(operationPlacementNestedLevel);
            #endregion

            #region comboBoxOperationComponentType
            // Component type lists only equal and not-equal.
            this.comboBoxOperationComponentType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
            this.comboBoxOperationComponentType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));
            this.comboBoxOperationComponentType.SelectedValue = ElledorStyleConditionZoneControl.ConvertConditionToString(operationComponentType);
            #endregion

            #region comboBoxOperationLocation
            // Location lists only equal and not-equal.
            this.comboBoxOperationLocation.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
            this.comboBoxOperationLocation.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));
            this.comboBoxOperationLocation.SelectedValue = ElledorStyleConditionZoneControl.ConvertConditionToString(operationLocation);
            #endregion

            #region comboBoxOperationName
            // Name is text, so its combo box also lists containing, not-containing, beginning-with
            // and ending-with.
            this.comboBoxOperationName.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
            this.comboBoxOperationName.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));
            this.comboBoxOperationName.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionContaining"));
            this.comboBoxOperationName.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotContaining"));
            this.comboBoxOperationName.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBeginningWith"));
            this.comboBoxOperationName.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEndingWith"));
            this.comboBoxOperationName.SelectedValue = ElledorStyleConditionZoneControl.ConvertConditionToString(operationName);
            #endregion

            // The text box takes the name as given; the operation chosen in comboBoxOperationName
            // applies to it.
            this.textBoxName.Text = componentName;
            #endregion

            this.Localize();

            // Four check boxes share one handler because any change recomputes the whole panel.
            this.checkBoxPlacement.Checked += this.CheckBoxPlacementCheckedUnchecked;
            this.checkBoxPlacement.Unchecked += this.CheckBoxPlacementCheckedUnchecked;
            this.checkBoxComponentType.Checked += this.CheckBoxPlacementCheckedUnchecked;
            this.checkBoxComponentType.Unchecked += this.CheckBoxPlacementCheckedUnchecked;
            this.checkBoxLocation.Checked += this.CheckBoxPlacementCheckedUnchecked;
            this.checkBoxLocation.Unchecked += this.CheckBoxPlacementCheckedUnchecked;
            this.checkBoxName.Checked += this.CheckBoxPlacementCheckedUnchecked;
            this.checkBoxName.Unchecked += this.CheckBoxPlacementCheckedUnchecked;
            this.checkBoxPlacementNestedLevel.Checked += this.CheckBoxPlacementNestedLevelCheckedUnchecked;
            this.checkBoxPlacementNestedLevel.Unchecked += this.CheckBoxPlacementNestedLevelCheckedUnchecked;
            // Runs both handlers once so visibility, enabled states and lazy menu filling match
            // the initial check-box states. The nested-level handler runs last, so the
            // nested-level inputs end with the state that handler sets from its own check box.
            this.CheckBoxPlacementCheckedUnchecked(null, null);
            this.CheckBoxPlacementNestedLevelCheckedUnchecked(null, null);
        }
        #endregion
    }
    #endregion
}
