/*
 * Lets the user edit the conditional-formatting conditions of the selected component, or of the
 * current page when nothing is selected. On navigation it reads the conditions collection and
 * turns each condition into a zone control in listViewConditions: a highlight, data bar, color
 * scale or icon set row. It also locks the designer, and leaving the page restores the designer's
 * right panel and unlocks it. The user adds rows through a popup menu and removes the selected
 * row. On OK an undo snapshot is taken, the list is read back in order into the same collection,
 * and that collection is assigned back to the page. Combo box indexes in the zone controls map to
 * enum values by position, so the order of the localized item arrays and those mappings must
 * agree.
 */
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Editors;
using Color = Windows.UI.Color;

namespace Stimulsoft.Report.Design.RT.Conditions
{
    internal sealed partial class ElledorConditionsEditorPage : ElledorPageBase
    {
        #region Fields
        /// <summary>
        /// Created once in the constructor and added to rootGrid. Its title is set in Localize and
        /// its back button leads to GoBack. It is left unset when the page runs in the XAML
        /// designer.
        /// </summary>
        private readonly ElledorPageHeader headerControl;
        /// <summary>
        /// Comes from the navigation parameter in OnNavigatedTo. Every read and write of
        /// conditions, expression packing and the undo snapshot go through it.
        /// </summary>
        private ElledorDesignerControl designerControl;
        /// <summary>
        /// The collection being edited. FillConditions clears and refills this same instance on OK
        /// before it is handed back to the page.
        /// </summary>
        private ElledorConditionsCollection currentConditions;
        /// <summary>
        /// The first selected component, or the current page when nothing is selected. It decides
        /// allowExpression and is passed to every highlight zone control.
        /// </summary>
        private ElledorComponent currentComponent;
        /// <summary>
        /// True only when currentComponent is an ElledorText. It gates the data bar, color scale
        /// and icon set menu entries. When false, it forces canAssignExpression to false on save.
        /// </summary>
        private bool allowExpression;
        /// <summary>
        /// Captured before the designer is locked and reapplied in OnNavigatedFrom, so the right
        /// panel returns to how it was.
        /// </summary>
        private ElledorDesignerRightPanelState lastDesignerPanelState;
        #endregion

        #region Localization
        /// <summary>
        /// Lazily built cache. Each localized array below is created on first read and then reused
        /// for the life of the page instance.
        /// </summary>
        private string[] localizeBrushItems;
        internal string[] LocalizeBrushItems
        {
            get
            {
                if (this.localizeBrushItems == null)
                {
                    // Index 0 is solid and 1 is gradient. FillConditions turns comboBoxBrush index
                    // 0 into Solid and any other index, including -1, into Gradient.
                    this.localizeBrushItems = new string[]
                    {
                        ElledorLocalization.Get("Report", "ElledorSolidBrush"),
                        ElledorLocalization.Get("Report", "ElledorGradientBrush"),
                    };
                }
                return this.localizeBrushItems;
            }
        }
        
        private string[] localizeBordersItems;
        internal string[] LocalizeBordersItems
        {
            get
            {
                if (this.localizeBordersItems == null)
                {
                    // Index 0 means no border. FillConditions sets showBorder to true for any
                    // other index.
                    this.localizeBordersItems = new string[]
                    {
                        ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleNone"),
                        ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleSolid"),
                    };
                }
                return this.localizeBordersItems;
            }
        }
        
        private string[] localizeDirectionItems;
        internal string[] LocalizeDirectionItems
        {
            get
            {
                if (this.localizeDirectionItems == null)
                {
                    // Positions match the direction mapping in FillConditions: 0 is Default, 1 is
                    // LeftToRight and 2 is RightToLeft.
                    this.localizeDirectionItems = new string[]
                    {
                        ElledorLocalization.Get("PropertyMain", "Default"),
                        ElledorLocalization.Get("PropertyEnum", "ElledorLegendDirectionLeftToRight"),
                        ElledorLocalization.Get("PropertyEnum", "ElledorLegendDirectionRightToLeft")
                    };
                }
                return this.localizeDirectionItems;
            }
        }

        private string[] localizeMinimumItems;
        internal string[] LocalizeMinimumItems
        {
            get
            {
                if (this.localizeMinimumItems == null)
                {
                    // Four entries for data bars. FillConditions maps index 1 to Percent, 2 to
                    // Value and 3 to Minimum. Anything else, including -1 for no selection,
                    // becomes Auto.
                    this.localizeMinimumItems = new string[]
                    {
                        ElledorLocalization.Get("PropertyMain", "Auto"),
                        ElledorLocalization.Get("FormFormatEditor", "Percentage"),
                        ElledorLocalization.Get("PropertyMain", "Value"),
                        ElledorLocalization.Get("PropertyMain", "Minimum"),
                    };
                }
                return this.localizeMinimumItems;
            }
        }

        private string[] localizeMaximumItems;
        internal string[] LocalizeMaximumItems
        {
            get
            {
                if (this.localizeMaximumItems == null)
                {
                    // Same layout as the minimum list, with index 3 mapped to
                    // ElledorMaximumType.Maximum.
                    this.localizeMaximumItems = new string[]
                    {
                        ElledorLocalization.Get("PropertyMain", "Auto"),
                        ElledorLocalization.Get("FormFormatEditor", "Percentage"),
                        ElledorLocalization.Get("PropertyMain", "Value"),
                        ElledorLocalization.Get("PropertyMain", "Maximum"),
                    };
                }
                return this.localizeMaximumItems;
            }
        }

        private string localizeNoCondition;
        internal string LocalizeNoCondition
        {
            get
            {
                // Built once as the localized word wrapped in square brackets. Save code compares
                // column text against this string and stores an empty string instead.
                if (this.localizeNoCondition == null)
                    this.localizeNoCondition = "[" + ElledorLocalization.Get("Report", "No") + "]";

                return this.localizeNoCondition;
            }
        }

        private string[] localizeScaleType;
        internal string[] LocalizeScaleType
        {
            get
            {
                if (this.localizeScaleType == null)
                {
                    // When a color scale row is saved, index 0 gives Color2 and any other index
                    // gives Color3.
                    this.localizeScaleType = new string[]
                    {
                        ElledorLocalization.Get("PropertyEnum", "ElledorColorScaleTypeColor2"),
                        ElledorLocalization.Get("PropertyEnum", "ElledorColorScaleTypeColor3"),
                    };
                }
                return this.localizeScaleType;
            }
        }

        private string[] localizeMinimum;
        internal string[] LocalizeMinimum
        {
            get
            {
                if (this.localizeMinimum == null)
                {
                    // Three entries used by color scale rows. Only indexes 1 (Percent) and 2
                    // (Value) change the saved type from Auto.
                    this.localizeMinimum = new string[]
                    {
                        ElledorLocalization.Get("PropertyMain", "Auto"),
                        ElledorLocalization.Get("FormFormatEditor", "Percentage"),
                        ElledorLocalization.Get("PropertyMain", "Value"),
                    };
                }
                return this.localizeMinimum;
            }
        }

        private string[] localizeAlignment;
        internal string[] LocalizeAlignment
        {
            get
            {
                if (this.localizeAlignment == null)
                {
                    // Nine alignments in row order, top to bottom. The switch in FillConditions
                    // maps index 0 to TopLeft through 8 to BottomRight and falls back to
                    // MiddleLeft otherwise.
                    this.localizeAlignment = new string[]
                    {
                        ElledorLocalization.Get("PropertyEnum", "ContentAlignmentTopLeft"),
                        ElledorLocalization.Get("PropertyEnum", "ContentAlignmentTopCenter"),
                        ElledorLocalization.Get("PropertyEnum", "ContentAlignmentTopRight"),
                        ElledorLocalization.Get("PropertyEnum", "ContentAlignmentMiddleLeft"),
                        ElledorLocalization.Get("PropertyEnum", "ContentAlignmentMiddleCenter"),
                        ElledorLocalization.Get("PropertyEnum", "ContentAlignmentMiddleRight"),
                        ElledorLocalization.Get("PropertyEnum", "ContentAlignmentBottomLeft"),
                        ElledorLocalization.Get("PropertyEnum", "ContentAlignmentBottomCenter"),
                        ElledorLocalization.Get("PropertyEnum", "ContentAlignmentBottomRight")
                    };
                }
                return this.localizeAlignment;
            }
        }

        private string[] localizeType;
        internal string[] LocalizeType
        {
            get
            {
                if (this.localizeType == null)
                {
                    // GetItemFromIconSetControl reads type index 0 as Percent and any other index
                    // as Value.
                    this.localizeType = new string[]
                    {
                        ElledorLocalization.Get("FormFormatEditor", "Percentage"),
                        ElledorLocalization.Get("PropertyMain", "Value"),
                    };
                }
                return this.localizeType;
            }
        }

        private string[] localizeFilterItem;
        internal string[] LocalizeFilterItem
        {
            get
            {
                if (this.localizeFilterItem == null)
                {
                    // BuildConditionsAsync fetches these same two localized strings for the item
                    // text, and GetFilterCondition compares against them. So the visible text is
                    // what identifies Value versus Expression.
                    this.localizeFilterItem = new string[]
                    {
                        ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue"),
                        ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression"),
                    };
                }
                return this.localizeFilterItem;
            }
        }
        
        private string[] localizeFilterData;
        internal string[] LocalizeFilterData
        {
            get
            {
                if (this.localizeFilterData == null)
                {
                    this.localizeFilterData = new string[]
                    {
                        ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString"),
                        ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeNumeric"),
                        ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime"),
                        ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeBoolean"),
                        ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeExpression"),
                    };
                }
                return this.localizeFilterData;
            }
        }

        #endregion

        /// <summary>
        /// The partial XAML class supplies InitializeComponent and the named controls used
        /// throughout the page.
        /// </summary>
        public ElledorConditionsEditorPage()
        {
            this.InitializeComponent();

            // In the XAML designer the constructor stops here, so no header is created or
            // attached.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;
            
            this.headerControl = new ElledorPageHeader(this);
            // Back leads only to GoBack, without calling FillConditions, so rows edited in the
            // list are not written to currentConditions.
            this.headerControl.BackButton.Click += this.BackButtonClick;
            this.rootGrid.Children.Add(this.headerControl);
        }

        /// <summary>
        /// Sets the header title, the accessible names of the four buttons and the empty-list
        /// watermark text. OnNavigatedTo calls it after the designer is locked.
        /// </summary>
        protected override void Localize()
        {
            headerControl.Title = ElledorLocalization.Get("FormConditions", "title");
            AutomationProperties.SetName(this.buttonOk, Stimulsoft.Base.Localization.ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(this.buttonAdd, Stimulsoft.Base.Localization.ElledorLocalization.GetEx("FormConditions", "AddCondition", 0));
            AutomationProperties.SetName(this.buttonRemove, Stimulsoft.Base.Localization.ElledorLocalization.GetEx("FormConditions", "RemoveCondition", 0));
            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            this.labelWatermark.Text = ElledorLocalization.Get("NavigatorRT", "ConditionsWatermark");
        }
        /// <summary>
        /// This is async void, so navigation returns at the first await. The list is filled after
        /// the page appears, while a progress ring is shown in row 1.
        /// </summary>
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            this.designerControl = (ElledorDesignerControl) e.Parameter;
            // The panel state is saved before locking so that OnNavigatedFrom can put it back.
            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            this.designerControl.LockDesignerControl();

            this.Localize();

            // With a selection, the page edits the conditions returned by GetConditions and uses
            // the first selected component. Otherwise it edits the page's own Conditions.
            // ButtonOkClick writes back using the same test.
            if (this.designerControl.SelectedComponentsOnPage.Count > 0)
            {
                this.currentConditions = this.designerControl.Report.GetCurrentPage().GetConditions();
                this.currentComponent = this.designerControl.SelectedComponentsOnPage[0];
            }
            else
            {
                this.currentConditions = this.designerControl.Report.GetCurrentPage().Conditions;
                this.currentComponent = this.designerControl.Report.GetCurrentPage();
            }

            this.allowExpression = this.currentComponent is ElledorText;

            // The ring is added to grid row 1 and removed once BuildConditionsAsync completes.
            var progressRing = new ProgressRing {Style = (Windows.UI.Xaml.Style)Application.Current.Resources["ElledorProgressRingStyle"]};
            progressRing.SetValue(Grid.RowProperty, 1);
            this.rootGrid.Children.Add(progressRing);

            await this.BuildConditionsAsync();

            progressRing.IsActive = false;
            this.rootGrid.Children.Remove(progressRing);
        }

        /// <summary>
        /// Runs when leaving by OK or Back. It calls the static Collect method of five editor
        /// control types, then restores the right panel and unlocks the designer, pairing with the
        /// lock taken in OnNavigatedTo.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            ElledorIconSetsControl.Collect();
            ElledorIconControl.Collect();
            ElledorConditionBorderSidesEditorControl.Collect();
            ElledorPermissionsControl.Collect();
            ElledorStylesControl.Collect();

            this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }

        /// <summary>
        /// Disables the app bar, the condition list and the back button together. UnblockPage
        /// re-enables exactly these three.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.bottomAppBar.IsEnabled = false;
            this.listViewConditions.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.bottomAppBar.IsEnabled = true;
            this.listViewConditions.IsEnabled = true;
            this.headerControl.BackButton.IsEnabled = true;
        }

        /// <summary>
        /// Both the header back button and OK end here, handing navigation back to the designer
        /// control.
        /// </summary>
        protected override void GoBack()
        {
            this.designerControl.GoBack();
        }

        #region Build conditions
        /// <summary>
        /// Turns each condition in currentConditions into a zone control, in collection order. The
        /// list therefore mirrors the stored order, and FillConditions keeps that order on save.
        /// </summary>
        private async Task BuildConditionsAsync()
        {
            // Yields for 10 ms so the UI thread can render the progress ring before the controls
            // are built.
            await Task.Delay(10);

            // The specialized types are tested first. Anything that is not a data bar, color
            // scale, icon set or multi condition reaches the final branch and is cast to
            // ElledorCondition; that cast throws for any other type.
            foreach (ElledorBaseCondition baseCondition in this.currentConditions)
            {
                if (baseCondition is ElledorDataBarCondition)
                {
                    var condition = baseCondition as ElledorDataBarCondition;

                    String column = condition.Column;
                    ElledorBrushType brushType = condition.BrushType;
                    Color positiveColor = condition.PositiveColor;
                    Color negativeColor = condition.NegativeColor;
                    bool showBorder = condition.ShowBorder;
                    Color positiveBorderColor = condition.PositiveBorderColor;
                    Color negativeBorderColor = condition.NegativeBorderColor;
                    ElledorDataBarDirection direction = condition.Direction;
                    ElledorMinimumType minimum = condition.MinimumType;
                    float minimumValue = condition.MinimumValue;
                    ElledorMaximumType maximum = condition.MaximumType;
                    float maximumValue = condition.MaximumValue;
                    object tag = condition.Tag;

                    // Each branch copies the condition's settings into locals and passes the Tag
                    // along, so the Tag reaches the zone control and is carried back by
                    // FillConditions.
                    this.AddLevelDataBarControl(column, brushType, positiveColor, negativeColor,
                        showBorder, positiveBorderColor, negativeBorderColor, direction, minimum, minimumValue, maximum, maximumValue, tag);
                }

                else if (baseCondition is ElledorColorScaleCondition)
                {
                    var condition = baseCondition as ElledorColorScaleCondition;

                    String column = condition.Column;
                    ElledorColorScaleType scaleType = condition.ScaleType;
                    Color minimumColor = condition.MinimumColor;
                    Color midColor = condition.MidColor;
                    Color maximumColor = condition.MaximumColor;
                    ElledorMinimumType minimum = condition.MinimumType;
                    float minimumValue = condition.MinimumValue;
                    ElledorMidType mid = condition.MidType;
                    float midValue = condition.MidValue;
                    ElledorMaximumType maximum = condition.MaximumType;
                    float maximumValue = condition.MaximumValue;
                    object tag = condition.Tag;

                    this.AddLevelColorScaleControl(column, scaleType, minimumColor, midColor, maximumColor, 
                        minimum, minimumValue, mid, midValue, maximum, maximumValue, tag);
                }

                else if (baseCondition is ElledorIconSetCondition)
                {
                    var condition = baseCondition as ElledorIconSetCondition;

                    String column = condition.Column;
                    ElledorIconSet iconSet = condition.IconSet;
                    ContentAlignment contentAlignment = condition.ContentAlignment;
                    ElledorIconSetItem item1 = condition.IconSetItem1;
                    ElledorIconSetItem item2 = condition.IconSetItem2;
                    ElledorIconSetItem item3 = condition.IconSetItem3;
                    ElledorIconSetItem item4 = condition.IconSetItem4;
                    ElledorIconSetItem item5 = condition.IconSetItem5;
                    object tag = condition.Tag;

                    // applyDefault is false because stored items are loaded as they are. Only new
                    // rows from the Add menu pass true.
                    this.AddLevelIconSetControl(column, iconSet, contentAlignment, item1, item2, item3, item4, item5, tag, false);
                }

                else if (baseCondition is ElledorMultiCondition)
                {
                    var condition = baseCondition as ElledorMultiCondition;
                    Color textColor = condition.TextColor;
                    Color backColor = condition.BackColor;
                    Font font = condition.Font;
                    bool enabled = condition.Enabled;

                    // A multi condition becomes one highlight level that keeps its And/Or filter
                    // mode. Each filter then gets its own item control inside that level.
                    var levelControl = this.AddLevelHightlightControl(textColor, backColor, font, enabled, condition.FilterMode,
                        condition.CanAssignExpression, condition.AssignExpression, condition.Style, condition.BorderSides, condition.Permissions);
                    levelControl.Tag = condition.Tag;

                    foreach (ElledorFilter filter in condition.Filters)
                    {
                        string expression = string.Empty;
                        string item = string.Empty;
                        string dataType = string.Empty;
                        string condit = string.Empty;
                        // Surrounding braces are stripped before display, so "{Total > 5}" becomes
                        // "Total > 5". GetFilterCondition adds them back when saving.
                        expression = filter.Expression.Value.Trim();
                        if (expression.StartsWith("{")) expression = expression.Substring(1);
                        if (expression.EndsWith("}")) expression = expression.Substring(0, expression.Length - 1);
                        expression = ElledorExpressionPacker.PackExpression(expression, this.designerControl);
						// A filter item other than Value or Expression leaves item as the empty
						// string.
						switch (filter.Item)
						{
							case ElledorFilterItem.Value:
								item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue");
								break;
							case ElledorFilterItem.Expression:
								item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression");
								break;
						}
                        condit = ElledorFilterHelper.ConvertConditionToString(filter.Condition);
                        dataType = ElledorFilterHelper.ConvertDataTypeToString(filter.DataType);
                        expression = ElledorExpressionPacker.PackExpression(expression, this.designerControl);

                        // Each item control keeps the level control as its Tag and is added to
                        // that level's panelConditions, which FillConditions later iterates.
                        var control = new ElledorConditionItemZoneControl(this, this.designerControl, levelControl, item, condit, filter.Column, filter.Value1, filter.Value2, dataType, expression);
                        control.Tag = levelControl;
                        levelControl.panelConditions.Children.Add(control);
                    }
                    // UpdateStates runs once, after all of the level's item controls are in place.
                    levelControl.UpdateStates();
                }

                else
                {
                    var condition = (ElledorCondition)baseCondition;
                    Color textColor = condition.TextColor;
                    Color backColor = condition.BackColor;
                    Font font = condition.Font;
                    bool enabled = condition.Enabled;

                    // item stays null if Item is neither Value nor Expression.
                    string item = null;
                    string cond = null;
                    string column = condition.Column;
                    string expression = (string) condition.Expression;
                    string value1 = condition.Value1;
                    string value2 = condition.Value2;
                    string dataType = null;

                    // Same brace stripping as for multi filters, so "{Price}" is shown as "Price".
                    expression = expression.Trim();
                    if (expression.StartsWith("{")) expression = expression.Substring(1);
                    if (expression.EndsWith("}")) expression = expression.Substring(0, expression.Length - 1);
                    expression = ElledorExpressionPacker.PackExpression(expression, this.designerControl);

                    switch (condition.Item)
                    {
                        case ElledorFilterItem.Value:
                            item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue");
                            break;
                        case ElledorFilterItem.Expression:
                            item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression");
                            break;
                    }

                    cond = ElledorFilterHelper.ConvertConditionToString(condition.Condition);
                    dataType = ElledorFilterHelper.ConvertDataTypeToString(condition.DataType);

                    // A plain condition appears as a highlight level in And mode with one item
                    // control. Its AssignExpression is packed for display as well.
                    this.AddLevelHightlight(item, cond, column, value1, value2, dataType, expression, 
                        textColor, backColor, font, enabled, condition.CanAssignExpression, ElledorExpressionPacker.PackExpression(
                        condition.AssignExpression, this.designerControl), condition.Tag, condition.Style, condition.BorderSides, condition.Permissions);
                }
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the collection from the list in display order, after clearing it, so rows
        /// removed from the list are dropped. Each list item is tested against four zone control
        /// types, and an item of none of them adds nothing.
        /// </summary>
        private void FillConditions(ElledorConditionsCollection conditions)
        {
            conditions.Clear();

            for (int i = 0; i < this.listViewConditions.Items.Count; i++)
            {
                #region Highlight
                var control = listViewConditions.Items[i] as ElledorConditionZoneControl;
                if (control != null)
                {
                    Color textColor = control.colorButtonTextColor.SelectedBrush.Color;
                    Color backColor = control.colorButtonBackColor.SelectedBrush.Color;
                    Font font = control.SelectedFont;
                    bool enabled = control.checkBoxEnabled.IsChecked.GetValueOrDefault();
                    // An assign expression is saved as enabled only for text components. Otherwise
                    // the flag is false whatever the check box shows.
                    bool canAssignExpression = this.allowExpression && control.checkBoxCanAssignExpression.IsChecked.GetValueOrDefault();
                    string assignExpression = ElledorExpressionPacker.UnPackExpression(control.textBoxAssignExpression.Text, this.designerControl);
                    ElledorConditionBorderSides sides = control.sides;
                    // Builds bit flags from the eight permission toggles in a fixed order. For
                    // example, toggles 0 and 7 on give Font | Borders, and none on gives None.
                    ElledorConditionPermissions perms = ElledorConditionPermissions.None;
                    if (control.permissions[0]) perms |= ElledorConditionPermissions.Font;
                    if (control.permissions[1]) perms |= ElledorConditionPermissions.FontSize;
                    if (control.permissions[2]) perms |= ElledorConditionPermissions.FontStyleBold;
                    if (control.permissions[3]) perms |= ElledorConditionPermissions.FontStyleItalic;
                    if (control.permissions[4]) perms |= ElledorConditionPermissions.FontStyleUnderline;
                    if (control.permissions[5]) perms |= ElledorConditionPermissions.TextColor;
                    if (control.permissions[6]) perms |= ElledorConditionPermissions.BackColor;
                    if (control.permissions[7]) perms |= ElledorConditionPermissions.Borders;
                    // With no style selected, the empty string is stored.
                    string style = control.SelectedStyle != null ? control.SelectedStyle.Name : string.Empty;
                    if (control.SelectedStyle != null)
                    {
                        // A selected style found among the designer's global styles is saved
                        // wrapped in double hashes, so "Title" becomes "##Title##". Any other
                        // style keeps its plain name.
                        foreach (ElledorStyle item in ElledorOptions.Designer.Styles)
                        {
                            if (control.SelectedStyle != item) continue;
                            style = "##" + style + "##";
                            break;
                        }
                    }
                    
                    // Exactly one item saves as a plain ElledorCondition. Zero or several items
                    // save as an ElledorMultiCondition with one filter per item. A multi condition
                    // with a single filter therefore comes back as a plain condition after a save.
                    if (control.panelConditions.Children.Count == 1)
                    {
                        ElledorFilter filter = this.GetFilterCondition((ElledorConditionItemZoneControl)control.panelConditions.Children[0]);
                        var condition = new ElledorCondition(filter.Item, filter.Column, filter.Condition, filter.Value1, filter.Value2, 
                            filter.DataType, ElledorExpressionPacker.UnPackExpression((string)filter.Expression, this.designerControl), 
                            textColor, backColor, font, enabled, canAssignExpression, assignExpression);
                        condition.BorderSides = sides;
                        condition.Permissions = perms;
                        condition.Style = style;
                        condition.Tag = control.Tag;
                        conditions.Add(condition);
                    }
                    else
                    {
                        // The And radio button selects And mode. Anything else, including an unset
                        // state, gives Or.
                        var condition = new ElledorMultiCondition(
                            textColor, backColor, font, enabled, control.radioButtonAnd.IsChecked.GetValueOrDefault() ? ElledorFilterMode.And : ElledorFilterMode.Or,
                            control.checkBoxCanAssignExpression.IsChecked.GetValueOrDefault() && this.allowExpression, ElledorExpressionPacker.UnPackExpression(control.textBoxAssignExpression.Text, this.designerControl));
                        condition.BorderSides = sides;
                        condition.Permissions = perms;
                        condition.Style = style;
                        condition.Tag = control.Tag;

                        foreach (ElledorConditionItemZoneControl item in control.panelConditions.Children)
                        {
                            ElledorFilter filter = this.GetFilterCondition(item);
                            condition.Filters.Add(filter);
                        }
                        conditions.Add(condition);
                    }
                }
                #endregion

                #region DataBar
                var dataBar = listViewConditions.Items[i] as ElledorDataBarConditionZoneControl;
                if (dataBar != null)
                {
                    // Combo indexes map by position to the localized arrays above. An index of -1
                    // (no selection) falls into each default.
                    ElledorBrushType brushType = dataBar.comboBoxBrush.SelectedIndex == 0 ? ElledorBrushType.Solid : ElledorBrushType.Gradient;
                    Color positiveColor = dataBar.colorBoxPositiveColor.SelectedBrush.Color;
                    Color negativeColor = dataBar.colorBoxNegativeColor.SelectedBrush.Color;
                    bool showBorder = dataBar.comboBoxBorders.SelectedIndex != 0;
                    Color positiveBorderColor = dataBar.colorBoxPositiveBorderColor.SelectedBrush.Color;
                    Color negativeBorderColor = dataBar.colorBoxNegativeBorderColor.SelectedBrush.Color;

                    ElledorMinimumType minimumType = ElledorMinimumType.Auto;
                    if (dataBar.comboBoxMinimum.SelectedIndex == 1) minimumType = ElledorMinimumType.Percent;
                    else if (dataBar.comboBoxMinimum.SelectedIndex == 2) minimumType = ElledorMinimumType.Value;
                    else if (dataBar.comboBoxMinimum.SelectedIndex == 3) minimumType = ElledorMinimumType.Minimum;

                    Single minimumValue;
                    // TryParse yields 0 on failure, so empty or unparsable text saves as 0.
                    // Parsing uses the current culture.
                    Single.TryParse(dataBar.textBoxMinimum.Text, out minimumValue);

                    ElledorMaximumType maximumType = ElledorMaximumType.Auto;
                    if (dataBar.comboBoxMaximum.SelectedIndex == 1) maximumType = ElledorMaximumType.Percent;
                    else if (dataBar.comboBoxMaximum.SelectedIndex == 2) maximumType = ElledorMaximumType.Value;
                    else if (dataBar.comboBoxMaximum.SelectedIndex == 3) maximumType = ElledorMaximumType.Maximum;

                    Single maximumValue;
                    Single.TryParse(dataBar.textBoxMaximum.Text, out maximumValue);

                    ElledorDataBarDirection direction = ElledorDataBarDirection.Default;
                    if (dataBar.comboBoxDirection.SelectedIndex == 1) direction = ElledorDataBarDirection.LeftToRight;
                    else if (dataBar.comboBoxDirection.SelectedIndex == 2) direction = ElledorDataBarDirection.RightToLeft;

                    // Both an empty column and the LocalizeNoCondition placeholder are saved as
                    // the empty string.
                    string column = dataBar.textBoxColumnRun.Text.Length == 0 ? string.Empty : dataBar.textBoxColumnRun.Text;
                    if (column == LocalizeNoCondition) column = string.Empty;

                    var condition = new ElledorDataBarCondition(column, brushType, positiveColor, negativeColor, showBorder,
                        positiveBorderColor, negativeBorderColor, direction, minimumType, minimumValue, maximumType, maximumValue);
                    condition.Tag = dataBar.Tag;

                    conditions.Add(condition);
                }
                #endregion

                #region ColorScale
                var colorScale = listViewConditions.Items[i] as ElledorColorScaleConditionZoneControl;
                if (colorScale != null)
                {
                    // Any index other than 0 is treated as Color3.
                    ElledorColorScaleType scaleType = colorScale.comboBoxScaleType.SelectedIndex == 0
                                              ? ElledorColorScaleType.Color2
                                              : ElledorColorScaleType.Color3;

                    Color minimumColor = colorScale.colorBoxMinimum.SelectedBrush.Color;
                    Color midColor = colorScale.colorBoxMid.SelectedBrush.Color;
                    Color maximumColor = colorScale.colorBoxMaximum.SelectedBrush.Color;

                    // Only indexes 1 and 2 apply to color scales. There is no Minimum or Maximum
                    // entry here as there is for data bars.
                    ElledorMinimumType minimumType = ElledorMinimumType.Auto;
                    if (colorScale.comboBoxMinimum.SelectedIndex == 1) minimumType = ElledorMinimumType.Percent;
                    else if (colorScale.comboBoxMinimum.SelectedIndex == 2) minimumType = ElledorMinimumType.Value;

                    Single minimumValue;
                    Single.TryParse(colorScale.textBoxMinimum.Text, out minimumValue);

                    ElledorMidType midType = ElledorMidType.Auto;
                    if (colorScale.comboBoxMid.SelectedIndex == 1) midType = ElledorMidType.Percent;
                    else if (colorScale.comboBoxMid.SelectedIndex == 2) midType = ElledorMidType.Value;

                    Single midValue;
                    Single.TryParse(colorScale.textBoxMid.Text, out midValue);

                    ElledorMaximumType maximumType = ElledorMaximumType.Auto;
                    if (colorScale.comboBoxMaximum.SelectedIndex == 1) maximumType = ElledorMaximumType.Percent;
                    else if (colorScale.comboBoxMaximum.SelectedIndex == 2) maximumType = ElledorMaximumType.Value;

                    Single maximumValue;
                    Single.TryParse(colorScale.textBoxMaximum.Text, out maximumValue);

                    string column = colorScale.textBoxColumnRun.Text.Length == 0 ? string.Empty : colorScale.textBoxColumnRun.Text;
                    if (column == LocalizeNoCondition) column = string.Empty;

                    var condition = new ElledorColorScaleCondition(column, scaleType, minimumColor, midColor, maximumColor,
                       minimumType, minimumValue, midType, midValue, maximumType, maximumValue);
                    condition.Tag = colorScale.Tag;

                    conditions.Add(condition);
                }
                #endregion

                #region IconSet
                var iconSet = listViewConditions.Items[i] as ElledorIconSetConditionZoneControl;
                if (iconSet != null)
                {
                    // The chosen icon set is kept in the button's Tag.
                    var selectedSet = (ElledorIconSet)iconSet.buttonIconSet.Tag;
                    var selectedAlignment = ContentAlignment.MiddleLeft;

                    switch (iconSet.comboBoxAlignment.SelectedIndex)
                    {
                        case 0:
                            selectedAlignment = ContentAlignment.TopLeft;
                            break;
                        case 1:
                            selectedAlignment = ContentAlignment.TopCenter;
                            break;
                        case 2:
                            selectedAlignment = ContentAlignment.TopRight;
                            break;
                        case 3:
                            selectedAlignment = ContentAlignment.MiddleLeft;
                            break;
                        case 4:
                            selectedAlignment = ContentAlignment.MiddleCenter;
                            break;
                        case 5:
                            selectedAlignment = ContentAlignment.MiddleRight;
                            break;
                        case 6:
                            selectedAlignment = ContentAlignment.BottomLeft;
                            break;
                        case 7:
                            selectedAlignment = ContentAlignment.BottomCenter;
                            break;
                        case 8:
                            selectedAlignment = ContentAlignment.BottomRight;
                            break;
                    }

                    // Each of the five rows is read the same way. Rows whose panel is collapsed
                    // yield null, so sets with fewer icons save fewer items.
                    var selectedItem1 = GetItemFromIconSetControl(iconSet.panelItem1, iconSet.buttonIcon1, iconSet.comboBoxOperation1, iconSet.comboBoxType1, iconSet.textBoxValue1);
                    var selectedItem2 = GetItemFromIconSetControl(iconSet.panelItem2, iconSet.buttonIcon2, iconSet.comboBoxOperation2, iconSet.comboBoxType2, iconSet.textBoxValue2);
                    var selectedItem3 = GetItemFromIconSetControl(iconSet.panelItem3, iconSet.buttonIcon3, iconSet.comboBoxOperation3, iconSet.comboBoxType3, iconSet.textBoxValue3);
                    var selectedItem4 = GetItemFromIconSetControl(iconSet.panelItem4, iconSet.buttonIcon4, iconSet.comboBoxOperation4, iconSet.comboBoxType4, iconSet.textBoxValue4);
                    var selectedItem5 = GetItemFromIconSetControl(iconSet.panelItem5, iconSet.buttonIcon5, iconSet.comboBoxOperation5, iconSet.comboBoxType5, iconSet.textBoxValue5);

                    string column = iconSet.textBoxColumnRun.Text.Length == 0 ? string.Empty : iconSet.textBoxColumnRun.Text;
                    if (column == LocalizeNoCondition) column = string.Empty;

                    var condition = new ElledorIconSetCondition(column, selectedSet, selectedAlignment, selectedItem1, selectedItem2, selectedItem3, selectedItem4, selectedItem5);
                    condition.Tag = iconSet.Tag;

                    conditions.Add(condition);
                }
                #endregion
            }
        }

        #region GetItemFromIconSetControl
        /// <summary>
        /// Returns null for a collapsed panel. Otherwise it builds an item from the icon in the
        /// button's Tag and the parsed value. Operation index 0 becomes GreaterThanOrEqualTo and
        /// any other GreaterThan; type index 0 becomes Percent and any other Value.
        /// </summary>
        private static ElledorIconSetItem GetItemFromIconSetControl(Panel panel, ElledorEditorToggleButton buttonIcon,
           ComboBox comboBoxOperation, ComboBox comboBoxType, TextBox textBoxValue)
        {
            if (panel.Visibility == Visibility.Collapsed) return null;

            var item = new ElledorIconSetItem();
            item.Icon = (ElledorIcon)buttonIcon.Tag;
            item.Operation = comboBoxOperation.SelectedIndex == 0 ? ElledorIconSetOperation.GreaterThanOrEqualTo : ElledorIconSetOperation.GreaterThan;
            item.ValueType = comboBoxType.SelectedIndex == 0 ? ElledorIconSetValueType.Percent : ElledorIconSetValueType.Value;
            Single value;
            // When the text does not parse, Value is not assigned and keeps whatever a new
            // ElledorIconSetItem starts with.
            if (Single.TryParse(textBoxValue.Text, out value))
            {
                item.Value = value;
            }

            return item;
        }
        #endregion

        /// <summary>
        /// Builds one ElledorFilter from an item control. The item kind is found by comparing the
        /// selected text with the localized strings, so cbItem must hold exactly those strings.
        /// </summary>
        private ElledorFilter GetFilterCondition(ElledorConditionItemZoneControl control)
        {
            ElledorFilterItem item = ElledorFilterItem.Value;
            string value1 = control.tbValue1.Text;
            // When the Boolean combo is visible, its index decides value1: 0 gives "true" and any
            // other index gives "false".
            if (control.comboBoxBoolean.Visibility == Visibility.Visible)
            {
                value1 = control.comboBoxBoolean.SelectedIndex == 0 ? "true" : "false";
            }
            string value2 = control.tbValue2.Text;
            // Braces are added back around the text, so "Total > 5" becomes "{Total > 5}". For
            // plain conditions, FillConditions unpacks it from this braced form.
            string expression = "{" + control.tbExpression.Text + "}";
            string column = control.cbColumnRun.Text.Length == 0 ? string.Empty : control.cbColumnRun.Text;
            if (column == LocalizeNoCondition) column = string.Empty;

            string itemString = control.cbItem.SelectedItem == null ? string.Empty : control.cbItem.SelectedItem.ToString();
            // A Value item drops the expression and an Expression item drops both values. If
            // neither string matches, item stays Value and all three are kept.
            if (itemString == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue"))
            {
                item = ElledorFilterItem.Value;
                expression = string.Empty;
            }
            else if (itemString == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression"))
            {
                item = ElledorFilterItem.Expression;
                value1 = value2 = string.Empty;
            }

            string conditionText = control.cbCondition.SelectedItem == null ? string.Empty : control.cbCondition.SelectedItem.ToString();
            ElledorFilterCondition condition = ElledorFilterHelper.ConvertStringToCondition(conditionText);
            // value2 is cleared here unless the condition text is Between or NotBetween.
            if (conditionText != ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBetween") &&
                conditionText != ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotBetween"))
            {
                value2 = string.Empty;
            }

            // A data type must be selected in cbDataType, because its SelectedItem is converted
            // with ToString.
            ElledorFilterDataType dataType = ElledorFilterHelper.ConvertStringToDataType(control.cbDataType.SelectedItem.ToString());
            // value1 and value2 are read again from the controls here. DateTime takes them from
            // the date pickers; other types take them from the text boxes or the Boolean combo.
            // These are the values the filter receives.
            if (dataType == ElledorFilterDataType.DateTime)
            {
                value1 = control.dtpValue1.Text;
                value2 = control.dtpValue2.Text;
            }
            else
            {
                value1 = control.tbValue1.Text;
                if (control.comboBoxBoolean.Visibility == Visibility.Visible)
                {
                    value1 = control.comboBoxBoolean.SelectedIndex == 0 ? "true" : "false";
                }
                value2 = control.tbValue2.Text;
            }
            ElledorFilter filter = new ElledorFilter(item, column, condition, value1, value2, dataType, expression);
            return filter;
        }

        #region AddLevelControl
        /// <summary>
        /// Appends a data bar row and hides the empty-list watermark. The Tag carries the original
        /// condition's Tag through to FillConditions.
        /// </summary>
        private void AddLevelDataBarControl(string column, ElledorBrushType brushType, Color positiveColor, Color negativeColor,
            bool showBorder, Color positiveBorderColor, Color negativeBorderColor, ElledorDataBarDirection direction,
            ElledorMinimumType minimum, float minimumValue, ElledorMaximumType maximum, float maximumValue, object tag)
        {
            var control = new ElledorDataBarConditionZoneControl(this, this.designerControl, column, brushType, positiveColor, negativeColor,
                showBorder, positiveBorderColor, negativeBorderColor, direction, minimum, minimumValue, maximum, maximumValue);
            control.Tag = tag;

            listViewConditions.Items.Add(control);
            labelWatermark.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Same pattern as the data bar row: the control is built from the settings, tagged,
        /// appended, and the watermark is hidden.
        /// </summary>
        private void AddLevelColorScaleControl(string column, ElledorColorScaleType scaleType, Color minimumColor, Color midColor, Color maximumColor, 
            ElledorMinimumType minimum, float minimumValue, ElledorMidType mid, float midValue, ElledorMaximumType maximum, float maximumValue, object tag)
        {
            var control = new ElledorColorScaleConditionZoneControl(this, this.designerControl, column, scaleType, minimumColor, midColor, maximumColor,
                minimum, minimumValue, mid, midValue, maximum, maximumValue);
            control.Tag = tag;

            listViewConditions.Items.Add(control);
            labelWatermark.Visibility = Visibility.Collapsed;
        }

        private void AddLevelIconSetControl(string column, ElledorIconSet iconSet, ContentAlignment contentAlignment,
           ElledorIconSetItem item1, ElledorIconSetItem item2, ElledorIconSetItem item3, ElledorIconSetItem item4, ElledorIconSetItem item5,
            object tag, bool applyDefault)
        {
            var control = new ElledorIconSetConditionZoneControl(this, this.designerControl, column, iconSet, contentAlignment,
              item1, item2, item3, item4, item5, applyDefault);
            control.Tag = tag;

            listViewConditions.Items.Add(control);
            labelWatermark.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Builds a highlight level in And mode holding a single item control. Loaded plain
        /// conditions and new rows from the Add menu both use this shape.
        /// </summary>
        private void AddLevelHightlight(string item, string condition, string column, string value1, string value2, string dataType, string expression,
            Color textColor, Color backColor, Font font, bool enabled, bool canAssignExpression, string assignExpression, object tag, string style,
            ElledorConditionBorderSides sides, ElledorConditionPermissions perms)
        {
            ElledorConditionZoneControl control = AddLevelHightlightControl(textColor, backColor, font, enabled, ElledorFilterMode.And,
                canAssignExpression, assignExpression, style, sides, perms);
            control.Tag = tag;

            var itemControl = new ElledorConditionItemZoneControl(this, this.designerControl, control, item, condition, column, value1, value2, dataType, expression);

            control.panelConditions.Children.Add(itemControl);
            control.UpdateStates();
        }

        /// <summary>
        /// Creates a highlight level, appends it to the list, hides the watermark and returns it.
        /// Callers then add item controls and set the Tag. allowExpression and currentComponent are
        /// passed to every level.
        /// </summary>
        private ElledorConditionZoneControl AddLevelHightlightControl(Color textColor, Color backColor, Font font, bool enabled, ElledorFilterMode filterMode,
            bool canAssignExpression, string assignExpression, string style, ElledorConditionBorderSides sides, ElledorConditionPermissions perms)
        {
            var control = new ElledorConditionZoneControl(this, this.designerControl, this.allowExpression, this.currentComponent, textColor, backColor, font, enabled, filterMode,
                canAssignExpression, assignExpression, style, sides, perms);

            listViewConditions.Items.Add(control);
            labelWatermark.Visibility = Visibility.Collapsed;
            return control;
        }
        #endregion

        #region Events
        /// <summary>
        /// Opens the online help page on conditional formatting.
        /// </summary>
        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await Stimulsoft.Report.RT.HelpOnline.ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_conditional_formatting.htm");
        }
        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }
        /// <summary>
        /// Highlight is always offered; the other three kinds are offered only for text components.
        /// Each command's Id picks the default row to add.
        /// </summary>
        private async void ButtonAddClick(object sender, RoutedEventArgs e)
        {
            var menu = new PopupMenu();
            menu.Commands.Add(new UICommand(ElledorLocalization.Get("PropertyMain", "HighlightCondition"), null, 0));
            if (this.allowExpression)
            {
                menu.Commands.Add(new UICommand(ElledorLocalization.Get("PropertyMain", "DataBarCondition"), null, 1));
                menu.Commands.Add(new UICommand(ElledorLocalization.Get("PropertyMain", "ColorScaleCondition"), null, 2));
                menu.Commands.Add(new UICommand(ElledorLocalization.Get("PropertyMain", "IconSetCondition"), null, 3));
            }

            var rect = ElledorGlobalHelper.GetElementRect(this.buttonAdd);
            var command = await menu.ShowForSelectionAsync(rect, Placement.Above);
            // Dismissing the menu gives a null command, which maps to -1, matches no case and adds
            // nothing.
            switch ((int) (command?.Id ?? -1))
            {
                case 0:
                    // A new highlight uses a Value item, EqualTo and the String data type. It has
                    // red text on a transparent back, Arial 8, is enabled and has no style.
                    // Borders are NotAssigned and all permissions are set.
                    this.AddLevelHightlight(
                            ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue"),
                            ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"),
                            string.Empty, string.Empty, string.Empty,
                            ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString"), string.Empty,
                            Colors.Red, Colors.Transparent, new Font("Arial", 8), true,
                            false, string.Empty, null, string.Empty,
                            ElledorConditionBorderSides.NotAssigned, ElledorConditionPermissions.All);
                    break;
                case 1:
                    // A new data bar is a gradient, green for positive and red for negative
                    // values, with no border and the default direction. It uses an Auto minimum of
                    // 0 and an Auto maximum of 100.
                    this.AddLevelDataBarControl(string.Empty, ElledorBrushType.Gradient, Colors.Green, Colors.Red, false, 
                        ElledorColors.DarkGreen, ElledorColors.DarkRed, ElledorDataBarDirection.Default, 
                        ElledorMinimumType.Auto, 0, ElledorMaximumType.Auto, 100, null);
                    break;
                case 2:
                    // A new color scale has two colors, red to green with yellow as the mid color.
                    // The types are Auto, with values 0, 50 and 100.
                    this.AddLevelColorScaleControl(string.Empty, ElledorColorScaleType.Color2, Colors.Red, Colors.Yellow, Colors.Green,
                        ElledorMinimumType.Auto, 0, ElledorMidType.Auto, 50, ElledorMaximumType.Auto, 100, null);
                    break;
                case 3:
                    // A new icon set has no set chosen and five items with no icon at 0 percent.
                    // It passes applyDefault as true, unlike rows loaded from stored conditions.
                    this.AddLevelIconSetControl(string.Empty, ElledorIconSet.None, ContentAlignment.MiddleLeft,
                        new ElledorIconSetItem(ElledorIcon.None, ElledorIconSetOperation.GreaterThanOrEqualTo, ElledorIconSetValueType.Percent, 0),
                        new ElledorIconSetItem(ElledorIcon.None, ElledorIconSetOperation.GreaterThanOrEqualTo, ElledorIconSetValueType.Percent, 0),
                        new ElledorIconSetItem(ElledorIcon.None, ElledorIconSetOperation.GreaterThanOrEqualTo, ElledorIconSetValueType.Percent, 0),
                        new ElledorIconSetItem(ElledorIcon.None, ElledorIconSetOperation.GreaterThanOrEqualTo, ElledorIconSetValueType.Percent, 0),
                        new ElledorIconSetItem(ElledorIcon.None, ElledorIconSetOperation.GreaterThanOrEqualTo, ElledorIconSetValueType.Percent, 0), null, true);
                    break;
            }
        }

        private void ConditionsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The remove button is visible only while a row is selected.
            buttonRemove.Visibility = (listViewConditions.SelectedItem != null).ToVisibility();
        }

        private void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            // Removes the selected row and shows the watermark again once the list is empty.
            int selectedIndex = this.listViewConditions.SelectedIndex;
            this.listViewConditions.Items.RemoveAt(selectedIndex);
            this.labelWatermark.Visibility = this.listViewConditions.Items.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Disables input, stores an undo snapshot, then rebuilds and assigns the conditions and
        /// navigates back.
        /// </summary>
        private async void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            this.bottomAppBar.IsEnabled = false;
            this.listViewConditions.IsEnabled = false;

            // The snapshot is taken before FillConditions changes the collection, so undo returns
            // to the conditions as they were before this edit.
            await this.designerControl.UndoRedoSaveAsync(true);

            this.FillConditions(currentConditions);

            // The same selection test as in OnNavigatedTo decides between SetConditions and the
            // page's Conditions property.
            if (this.designerControl.SelectedComponentsOnPage.Count > 0)
                this.designerControl.Report.GetCurrentPage().SetConditions(currentConditions);
            else
                this.designerControl.Report.GetCurrentPage().Conditions = currentConditions;

            this.GoBack();
        }
        #endregion
    }
}
