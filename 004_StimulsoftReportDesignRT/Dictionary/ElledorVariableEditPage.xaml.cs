/*
 * Provides the designer page for creating a new report dictionary variable or editing an existing
 * one. OnNavigatedTo takes the designer control, the variable and an edit flag from the navigation
 * parameter. It saves and locks the designer's right panel, fills the combo boxes and copies the
 * variable's fields into the controls; OnNavigatedFrom restores the panel and unlocks the
 * designer. Changes to type, type mode, init-by and data source all end in CheckStates, which
 * picks the value-entry panel and the dialog-info panels for the current combination.
 * ButtonOKClick validates the form, saves an undo point, builds a new variable from the controls,
 * and then replaces the original or appends the new one in the report dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using Windows.ApplicationModel;
using Windows.Foundation;

using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.RT;
using Stimulsoft.Report.RT.HelpOnline;

using System.Runtime.InteropServices.WindowsRuntime;
using Stimulsoft.Report.Design.RT.Editors;
using Image = System.Drawing.Image;

namespace Stimulsoft.Report.Design.RT.Dictionary
{
    internal sealed partial class ElledorVariableEditPage
    {
        #region Fields
        /// <summary>
        /// Header created in the constructor and inserted above the page content. Its back button
        /// runs GoBack, and validation or file errors are shown through its ShowError.
        /// </summary>
        private readonly ElledorPageHeader headerControl;
        /// <summary>
        /// Taken from the navigation parameter in OnNavigatedTo and null before that. It supplies
        /// the report, the dictionary and properties panel services, undo saving and page
        /// navigation.
        /// </summary>
        private ElledorDesignerControl designerControl;
        /// <summary>
        /// The variable passed in for editing. The page only reads it: OK builds a new
        /// ElledorVariable and, in edit mode, uses this instance to find the slot to replace in the
        /// dictionary.
        /// </summary>
        private ElledorVariable variable;
        /// <summary>
        /// Chooses the header title (edit or new), shows the Save copy button, and decides whether
        /// OK replaces the original variable or adds a new one.
        /// </summary>
        private bool isEditMode;
        /// <summary>
        /// Working list of request-from-user items. It is loaded from the variable's dialog info,
        /// replaced by the items window when that window closes, summarised in textBoxItems, and
        /// written back by SetDialogInfoItems on OK.
        /// </summary>
        private List<ElledorDialogInfoItem> Items = new List<ElledorDialogInfoItem>();
        /// <summary>
        /// Starts true so that selection changes raised while OnNavigatedTo fills the controls do
        /// not clear the items just loaded from the variable. It is set to false as the last step
        /// of OnNavigatedTo.
        /// </summary>
        private bool lockRemoveItems = true;
        /// <summary>
        /// Type mode index seen at the end of the previous ComboBoxTypeModeSelectedIndexChanged,
        /// starting at -1. It is used to detect moves into or out of range mode.
        /// </summary>
        private int prevIndex = -1;
        /// <summary>
        /// Category given to the variable built on OK. Edit mode copies it from the variable; new
        /// mode takes it from the dictionary selection or the last undo element. Otherwise it stays
        /// null.
        /// </summary>
        private string category;
        /// <summary>
        /// Right panel state captured before the designer is locked, so OnNavigatedFrom can put the
        /// panel back as it was.
        /// </summary>
        private ElledorDesignerRightPanelState lastDesignerPanelState;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the XAML content. In design mode it stops before creating the header, so
        /// headerControl stays null there.
        /// </summary>
        public ElledorVariableEditPage()
        {
            InitializeComponent();
            if (DesignMode.DesignModeEnabled) return;

            headerControl = new ElledorPageHeader(this);
            headerControl.BackButton.Click += BackButtonClick;
            // Index 0 places the header before every other child of rootGrid.
            this.rootGrid.Children.Insert(0, headerControl);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Maps the init-by combo to the enum: index 0 is Value, and any other index (including -1
        /// for no selection) is Expression. The setter also refreshes the panels through
        /// CheckStates.
        /// </summary>
        private ElledorVariableInitBy InitBy
        {
            get
            {
                return this.comboBoxInitBy.SelectedIndex == 0 ? ElledorVariableInitBy.Value : ElledorVariableInitBy.Expression;
            }
            set
            {
                this.comboBoxInitBy.SelectedIndex = value == ElledorVariableInitBy.Value ? 0 : 1;
                CheckStates();
            }
        }
        private WriteableBitmap _image;
        /// <summary>
        /// Current image value for image-typed variables. The setter enables the remove button only
        /// for a non-null bitmap; it does not touch pictureBox, so callers set the preview
        /// themselves.
        /// </summary>
        private WriteableBitmap Image
        {
            get
            {
                return _image;
            }
            set
            {
                this._image = value;
                this.buttonImageRemove.IsEnabled = !(value == null);
            }
        }
        /// <summary>
        /// Combines the base type from the type combo with the mode from the mode combo. For
        /// example, an item tagged int with mode index 2 gives the list type that
        /// GetTypeFromTypeMode returns for int. An index outside 0 to 3 falls back to Simple. The
        /// result is null while no base type is selected.
        /// </summary>
        private Type Type
        {
            get
            {
                var typeMode = ElledorTypeMode.Simple;
                switch (this.comboBoxTypeMode.SelectedIndex)
                {
                    case 0:
                        typeMode = ElledorTypeMode.Simple;
                        break;
                    case 1:
                        typeMode = ElledorTypeMode.Nullable;
                        break;
                    case 2:
                        typeMode = ElledorTypeMode.List;
                        break;
                    case 3:
                        typeMode = ElledorTypeMode.Range;
                        break;
                }
                return this.comboBoxType.SelectedItem == null
                    ? null
                    : ElledorType.GetTypeFromTypeMode(((ElledorType) ((ElledorComboBoxItem) this.comboBoxType.SelectedItem).Tag).Type,
                        typeMode);
            }
            // Reverse of the getter: GetTypeModeFromType splits the value into a base type and a
            // mode. The mode selects index 0 to 3, and the base type selects the matching combo
            // item.
            set
            {
                ElledorTypeMode typeMode;
                Type type = ElledorType.GetTypeModeFromType(value, out typeMode);
                switch (typeMode)
                {
                    case ElledorTypeMode.Simple:
                        this.comboBoxTypeMode.SelectedIndex = 0;
                        break;
                    case ElledorTypeMode.Nullable:
                        this.comboBoxTypeMode.SelectedIndex = 1;
                        break;
                    case ElledorTypeMode.List:
                        this.comboBoxTypeMode.SelectedIndex = 2;
                        break;
                    case ElledorTypeMode.Range:
                        this.comboBoxTypeMode.SelectedIndex = 3;
                        break;
                }

                // Selects the first item whose tag type equals the base type. If no item matches,
                // the current type selection is left unchanged.
                foreach (ElledorComboBoxItem item in this.comboBoxType.Items)
                {
                    var elledor = (ElledorType)item.Tag;
                    if (elledor.Type != type)
                        continue;
                    this.comboBoxType.SelectedItem = item;
                    break;
                }
            }
        }
        /// <summary>
        /// Index 0 maps to DateAndTime and 1 to Date. Every other index, including -1 for no
        /// selection, maps to Time.
        /// </summary>
        internal ElledorDateTimeType DateTimeType
        {
            get
            {
                if (this.comboBoxDateTimeFormat.SelectedIndex == 0)
                    return ElledorDateTimeType.DateAndTime;
                else if (this.comboBoxDateTimeFormat.SelectedIndex == 1)
                    return ElledorDateTimeType.Date;
                else
                    return ElledorDateTimeType.Time;
            }
            // An enum value other than the three listed leaves the combo selection as it is.
            set
            {
                switch (value)
                {
                    case ElledorDateTimeType.DateAndTime:
                        this.comboBoxDateTimeFormat.SelectedIndex = 0;
                        break;
                    case ElledorDateTimeType.Date:
                        this.comboBoxDateTimeFormat.SelectedIndex = 1;
                        break;
                    case ElledorDateTimeType.Time:
                        this.comboBoxDateTimeFormat.SelectedIndex = 2;
                        break;
                }
            }
        }
        #endregion

        #region Methods.Override
        /// <summary>
        /// Sets every caption and automation name, and refills the four option combos. Refilling
        /// clears their selections, which is why OnNavigatedTo sets the indexes after calling this.
        /// The order of the added items is what the index checks elsewhere depend on.
        /// </summary>
        protected override void Localize()
        {
            // Reads isEditMode, so it must run after that field is set from the navigation
            // parameter.
            string type = isEditMode ? "VariableEdit" : "VariableNew";
            this.headerControl.Title = ElledorLocalization.Get("FormDictionaryDesigner", type);

            this.labelDataSource.Text = ElledorLocalization.Get("PropertyMain", "DataSource") + ":";
            this.labelItems.Text = ElledorLocalization.Get("PropertyMain", "Items") + ":";
            this.labelKeys.Text = ElledorLocalization.Get("PropertyMain", "Keys") + ":";
            this.labelValues.Text = ElledorLocalization.Get("PropertyMain", "Values") + ":";
            this.checkBoxAllowUserValues.Content = ElledorLocalization.Get("PropertyMain", "AllowUserValues");

            // Index 0 is the Items source and index 1 the data columns source. OK maps these to
            // ElledorItemsInitializationType Items and Property.
            this.comboBoxDataSource.Items.Clear();
            this.comboBoxDataSource.Items.Add(ElledorLocalization.Get("PropertyMain", "Items"));
            this.comboBoxDataSource.Items.Add(ElledorLocalization.Get("Chart", "DataColumns"));

            this.labelName.Text = ElledorLocalization.Get("Report", "LabelName");
            this.labelAlias.Text = ElledorLocalization.Get("Report", "LabelAlias");
            this.labelDescription.Text = ElledorLocalization.Get("PropertyMain", "Description") + ":";
            this.labelType.Text = ElledorLocalization.Get("Report", "LabelType");

            this.checkBoxDefaultValue.Content = ElledorLocalization.GetEx("Report", "LabelDefaultValue", 8);
            this.labelDefaultDateTimeValue.Text = ElledorLocalization.Get("Report", "LabelValue");
            this.labelDateTimeValueFrom.Text = ElledorLocalization.Get("PropertyMain", "RangeFrom");
            this.labelDateTimeValueTo.Text = ElledorLocalization.Get("PropertyMain", "RangeTo");

            this.labelDefaultValue.Text = ElledorLocalization.Get("Report", "LabelValue");
            this.labelValueFrom.Text = ElledorLocalization.Get("PropertyMain", "RangeFrom");
            this.labelValueTo.Text = ElledorLocalization.Get("PropertyMain", "RangeTo");

            this.labelDefaultExpression.Text = ElledorLocalization.Get("Report", "LabelExpression");
            this.labelExpressionFrom.Text = ElledorLocalization.Get("PropertyMain", "RangeFrom");
            this.labelExpressionTo.Text = ElledorLocalization.Get("PropertyMain", "RangeTo");

            this.labelInitBy.Text = ElledorLocalization.Get("PropertyMain", "InitBy") + ":";
            this.checkBoxReadOnly.Content = ElledorLocalization.Get("PropertyMain", "ReadOnly");

            this.checkBoxNotAssigned.Content = ElledorLocalization.Get("Report", "NotAssigned");
            this.checkBoxNotAssignedFrom.Content = ElledorLocalization.Get("Report", "NotAssigned");
            this.checkBoxNotAssignedTo.Content = ElledorLocalization.Get("Report", "NotAssigned");

            this.checkBoxRequestFromUser.Content = ElledorLocalization.Get("PropertyMain", "RequestFromUser");

            this.labelExpressionSample.Text = ElledorLocalization.Get("FormFormatEditor", "Sample") + ": ";
            this.labelExpressionSampleRange.Text = ElledorLocalization.Get("FormFormatEditor", "Sample") + ": ";
            this.labelValueSample.Text = ElledorLocalization.Get("FormFormatEditor", "Sample") + ": ";
            this.labelValueSampleRange.Text = ElledorLocalization.Get("FormFormatEditor", "Sample") + ": ";

            this.labelDateTimeFormat.Text = ElledorLocalization.Get("FormFormatEditor", "DateTimeFormat") + ": ";

            this.labelMask.Text = ElledorLocalization.Get("FormFormatEditor", "FormatMask");

            // Index 0 is Value and index 1 is Expression, matching the InitBy property.
            this.comboBoxInitBy.Items.Clear();
            this.comboBoxInitBy.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue"));
            this.comboBoxInitBy.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression"));

            // Indexes 0 to 3 are Simple, Nullable, List and Range, the order used by the Type
            // property and CheckStates.
            this.comboBoxTypeMode.Items.Clear();
            this.comboBoxTypeMode.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorTypeModeValue"));
            this.comboBoxTypeMode.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorTypeModeNullableValue"));
            this.comboBoxTypeMode.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorTypeModeList"));
            this.comboBoxTypeMode.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorTypeModeRange"));

            // Indexes 0 to 2 are DateAndTime, Date and Time, as in the DateTimeType property.
            this.comboBoxDateTimeFormat.Items.Clear();
            this.comboBoxDateTimeFormat.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorDateTimeTypeDateAndTime"));
            this.comboBoxDateTimeFormat.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorDateTimeTypeDate"));
            this.comboBoxDateTimeFormat.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorDateTimeTypeTime"));
            
            // These buttons get names only through automation properties, which screen readers
            // announce.
            AutomationProperties.SetName(this.buttonImageOpen, ElledorLocalization.Get("Buttons", "Open"));
            AutomationProperties.SetName(this.buttonImageRemove, ElledorLocalization.Get("Buttons", "Remove"));

            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(this.buttonSaveCopy, ElledorLocalization.Get("Buttons", "SaveCopy"));
            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
        }
        /// <summary>
        /// Expects the parameter to be an object array of designer control, variable and edit flag.
        /// The casts on the first and third entries throw if the shape differs; the second entry
        /// becomes null if it is not an ElledorVariable.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            var pars = (object[])e.Parameter;
            designerControl = (ElledorDesignerControl)pars[0];
            variable = pars[1] as ElledorVariable;
            isEditMode = (bool)pars[2];
            // The state is saved before locking so the state restored later is the one from before
            // this page opened.
            lastDesignerPanelState = designerControl.SaveRightPanelState();
            designerControl.LockDesignerControl();

            // Localize and BuildTypes must run before the indexes below are set, because both
            // clear and refill the combos.
            Localize();
            BuildTypes();
            // Starting selections are Value, the first base type, the Items data source and
            // DateAndTime. CheckStates then shows the panels for these before any variable data is
            // applied.
            this.comboBoxInitBy.SelectedIndex = 0;
            this.comboBoxType.SelectedIndex = 0;
            this.comboBoxDataSource.SelectedIndex = 0;
            this.comboBoxDateTimeFormat.SelectedIndex = 0;
            CheckStates();
            // Save copy is shown only while editing an existing variable.
            buttonSaveCopy.Visibility = isEditMode.ToVisibility();
            if (isEditMode)
            {
                Type type = variable.Type;
                // Image-typed variables are shown as WriteableBitmap, the type that the image
                // panel and the OK handler work with.
                if (ElledorTypeFinder.FindType(type, typeof (Image)))
                    type = typeof (WriteableBitmap);

                this.category = variable.Category;
                this.textBoxVariableName.Text = variable.Name;
                this.textBoxVariableAlias.Text = variable.Alias;
                this.textBoxDescription.Text = variable.Description ?? string.Empty;

                // The type is applied before InitBy because the InitBy setter runs CheckStates,
                // which reads the selected type and mode.
                this.Type = type;

                this.checkBoxReadOnly.IsChecked = variable.ReadOnly;
                this.InitBy = variable.InitBy;
                this.checkBoxRequestFromUser.IsChecked = variable.RequestFromUser;
                // Allow user values defaults to checked and is overwritten below when the variable
                // requests its value from the user.
                this.checkBoxAllowUserValues.IsChecked = true;
                if (variable.InitBy == ElledorVariableInitBy.Expression)
                {
                    // Range types keep separate From and To expressions, while other types keep
                    // the expression in Value. PackExpression converts the stored form for
                    // display, and OK reverses it with UnPackExpression.
                    if (ElledorTypeFinder.FindType(type, typeof (Range)))
                    {
                        this.textBoxInitByExpressionFrom.Text =
                            ElledorExpressionPacker.PackExpression(variable.InitByExpressionFrom, designerControl,
                                false);
                        this.textBoxInitByExpressionTo.Text =
                            ElledorExpressionPacker.PackExpression(variable.InitByExpressionTo, designerControl, false);
                    }
                    else
                    {
                        this.textBoxInitByExpression.Text = ElledorExpressionPacker.PackExpression(variable.Value,
                            designerControl, false);
                    }
                }
                else
                {
                    // The date and time families each cover the plain, nullable and range types. A
                    // value in either family is loaded into the date-time pickers.
                    bool isDateTime = type == typeof (DateTime) || type == typeof (DateTime?) ||
                                      type == typeof (DateTimeRange);
                    bool isTimeSpan = type == typeof (TimeSpan) || type == typeof (TimeSpan?) ||
                                      type == typeof (TimeSpanRange);

                    if (isDateTime || isTimeSpan)
                    {
                        var objVal = variable.ValueObject;
                        // Any other value, null included, leads to the else branch: all three
                        // pickers are set to now and all three not-assigned boxes are checked.
                        if (objVal is DateTime || objVal is TimeSpan || objVal is DateTimeRange ||
                            objVal is TimeSpanRange)
                        {
                            // Time spans are shown in DateTime pickers as today's date plus the
                            // span's hours, minutes and seconds. Days and milliseconds are
                            // dropped: for example, 1 day 02:30:15.5 shows as today 02:30:15.
                            DateTime ndt = DateTime.Now;
                            if (isTimeSpan)
                            {
                                if (objVal is TimeSpanRange)
                                {
                                    var tsr = objVal as TimeSpanRange;
                                    // A missing range bound checks its not-assigned box and leaves
                                    // that picker's date untouched.
                                    if (!tsr.From.HasValue)
                                        this.checkBoxNotAssignedFrom.IsChecked = true;
                                    else
                                    {
                                        TimeSpan tsFrom = tsr.From.GetValueOrDefault();
                                        this.dateTimePickerDefaultValueFrom.CurrentlySelectedDate = new DateTime(ndt.Year, ndt.Month, ndt.Day, tsFrom.Hours, tsFrom.Minutes, tsFrom.Seconds);
                                    }

                                    if (!tsr.To.HasValue)
                                        this.checkBoxNotAssignedTo.IsChecked = true;
                                    else
                                    {
                                        TimeSpan tsTo = tsr.To.GetValueOrDefault();
                                        this.dateTimePickerDefaultValueTo.CurrentlySelectedDate = new DateTime(ndt.Year, ndt.Month, ndt.Day, tsTo.Hours, tsTo.Minutes, tsTo.Seconds);
                                    }
                                }
                                else
                                {
                                    TimeSpan ts = (TimeSpan) objVal;
                                    ndt = new DateTime(ndt.Year, ndt.Month, ndt.Day, ts.Hours, ts.Minutes, ts.Seconds);
                                    this.dateTimePickerDefaultValue.CurrentlySelectedDate = ndt;
                                }
                            }

                            // Only one of isDateTime and isTimeSpan can be true, so only one of
                            // the two blocks runs.
                            if (isDateTime)
                            {
                                if (objVal is DateTimeRange)
                                {
                                    var dtr = objVal as DateTimeRange;

                                    if (!dtr.From.HasValue)
                                        this.checkBoxNotAssignedFrom.IsChecked = true;
                                    else
                                        this.dateTimePickerDefaultValueFrom.CurrentlySelectedDate = dtr.From.GetValueOrDefault();

                                    if (!dtr.To.HasValue)
                                        this.checkBoxNotAssignedTo.IsChecked = true;
                                    else
                                        this.dateTimePickerDefaultValueTo.CurrentlySelectedDate = dtr.To.GetValueOrDefault();
                                }
                                else
                                {
                                    this.dateTimePickerDefaultValue.CurrentlySelectedDate = (DateTime) objVal;
                                }
                            }
                        }
                        else
                        {
                            this.dateTimePickerDefaultValue.CurrentlySelectedDate = DateTime.Now;
                            this.dateTimePickerDefaultValueFrom.CurrentlySelectedDate = DateTime.Now;
                            this.dateTimePickerDefaultValueTo.CurrentlySelectedDate = DateTime.Now;

                            this.checkBoxNotAssigned.IsChecked = true;
                            this.checkBoxNotAssignedFrom.IsChecked = true;
                            this.checkBoxNotAssignedTo.IsChecked = true;
                        }
                    }
                    else if (type == typeof (bool))
                    {
                        // The checkbox is set only when the stored value really is a bool;
                        // otherwise it keeps its XAML default.
                        if (variable.ValueObject is bool)
                            this.checkBoxDefaultValue.IsChecked = (bool) variable.ValueObject;
                    }
                    else if (type == typeof (WriteableBitmap))
                    {
                        // A value object that is not a WriteableBitmap gives null, which leaves
                        // the preview empty and the remove button disabled.
                        this.Image = variable.ValueObject as WriteableBitmap;
                        this.pictureBox.Source = this.Image;
                        // Selects the WriteableBitmap entry again through the Type setter, which
                        // also sets the mode combo from that type.
                        this.Type = typeof (WriteableBitmap);
                    }
                    else
                    {
                        // Range values are shown as the string forms of their From and To objects.
                        // OK parses these two boxes back into a new range instance.
                        if (ElledorTypeFinder.FindType(type, typeof (Range)))
                        {
                            var range = (Range) variable.ValueObject;
                            this.textBoxDefaultValueFrom.Text = range.FromObject.ToString();
                            this.textBoxDefaultValueTo.Text = range.ToObject.ToString();
                        }
                        else
                        {
                            // All other types show the variable's raw Value string.
                            this.textBoxDefaultValue.Text = variable.Value;
                        }
                    }
                }

                // Dialog settings are loaded only when the variable asks the user for its value;
                // otherwise the defaults set above stay.
                if (variable.RequestFromUser)
                {
                    // A Property initialization type selects the data columns source (index 1);
                    // any other type selects Items (index 0).
                    this.comboBoxDataSource.SelectedIndex = variable.DialogInfo.ItemsInitializationType ==
                                                            ElledorItemsInitializationType.Property
                        ? 1
                        : 0;
                    this.checkBoxAllowUserValues.IsChecked = variable.DialogInfo.AllowUserValues;
                    this.textBoxColumnRun.Text = variable.DialogInfo.KeysColumn;
                    this.textBoxColumnValues.Text = variable.DialogInfo.ValuesColumn;

                    // Items are converted for the resolved type, so image variables use
                    // WriteableBitmap here as well.
                    this.Items = variable.DialogInfo != null ? variable.DialogInfo.GetDialogInfoItems(type) : new List<ElledorDialogInfoItem>();

                    if (variable.DialogInfo != null)
                    {
                        // The date format and the mask are loaded for the same type groups that OK
                        // saves them for and that CheckStates shows their panels for.
                        if (type == typeof (DateTime) || type == typeof (DateTime?) || type == typeof (DateTimeRange) ||
                            type == typeof (DateTimeList))
                        {
                            this.DateTimeType = variable.DialogInfo.DateTimeType;
                        }
                        if (type == typeof (string) || type == typeof (StringRange) || type == typeof (StringList))
                        {
                            this.textBoxMask.Text = variable.DialogInfo.Mask;
                        }
                    }
                }
            }
            else
            {
                // Name and alias both start with the name ElledorNameCreation builds from the
                // report and the localized word for variable.
                this.textBoxVariableName.Text = this.textBoxVariableAlias.Text =
                    ElledorNameCreation.CreateName(designerControl.Report, ElledorLocalization.Get("PropertyMain", "Variable"));
                // New variables start as plain strings.
                this.Type = typeof (string);
                // Uses the selected dictionary element if it is a variable category. Otherwise it
                // uses the last undo element if that is a category element. If neither applies,
                // the category stays null.
                var catItem = this.designerControl.DictionaryPanelService.dictGridView.SelectedItem as ElledorVariableCategoryElement;
                if (catItem != null)
                    this.category = catItem.VariableCategory;
                else
                {
                    var elementsCount = this.designerControl.DictionaryPanelService.UndoElements.Count;
                    if (elementsCount > 0)
                    {
                        var categoryElement = designerControl.DictionaryPanelService.UndoElements[elementsCount - 1] as ElledorVariableCategoryElement;
                        if (categoryElement != null)
                            this.category = categoryElement.Name;
                    }
                }
            }

            // From here on, changes of type or range mode clear the items list.
            lockRemoveItems = false;
        }
        /// <summary>
        /// Pairs with OnNavigatedTo: it restores the saved right panel state and releases the
        /// designer lock taken there.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            designerControl.LoadRightPanelState(lastDesignerPanelState);
            designerControl.UnlockDesignerControl();
        }
        /// <summary>
        /// Disables scrolling, the bottom app bar and the back button while the page is blocked.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.scrollViewer.IsEnabled = false;
            this.bottomAppBar.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;
        }
        /// <summary>
        /// Re-enables the three controls that BlockPage disabled.
        /// </summary>
        protected override void UnblockPage()
        {
            this.scrollViewer.IsEnabled = true;
            this.bottomAppBar.IsEnabled = true;
            this.headerControl.BackButton.IsEnabled = true;
        }
        /// <summary>
        /// Navigation back is handled by the designer control, which leaves this page and so runs
        /// OnNavigatedFrom.
        /// </summary>
        protected override void GoBack()
        {
            this.designerControl.GoBack();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fills both range boxes with 0 only when init-by is Value, both boxes are empty, and the
        /// type is one of the seven numeric range types. For example, choosing range mode for int
        /// with empty boxes gives IntRange, so both boxes become 0. If either box has text, both
        /// are left alone.
        /// </summary>
        private void CheckDefault()
        {
            if (this.comboBoxInitBy.SelectedIndex != 0 ||
		this.textBoxDefaultValueFrom.Text.Length != 0 || this.textBoxDefaultValueTo.Text.Length != 0)
                return;
            if (this.Type != typeof (ByteRange) && this.Type != typeof (ShortRange) &&
                this.Type != typeof (IntRange) && this.Type != typeof (LongRange) &&
                this.Type != typeof (FloatRange) && this.Type != typeof (DoubleRange) &&
                this.Type != typeof (DecimalRange)) return;
            this.textBoxDefaultValueFrom.Text = "0";
            this.textBoxDefaultValueTo.Text = "0";
        }
        /// <summary>
        /// Sets panel visibility from the selected base type, the mode index and InitBy. In simple
        /// or nullable mode it shows one panel: image, date-time picker, bool, text value or
        /// expression. Range mode shows a date-time range, value range or expression range panel.
        /// List mode shows no value panel and hides the init-by row. The dialog-info panels and the
        /// items summary are then updated from RequestFromUser and the combined type.
        /// </summary>
        private void CheckStates()
        {
            var elledor = this.comboBoxType.SelectedItem == null
                ? null
                : ((ElledorComboBoxItem) this.comboBoxType.SelectedItem).Tag as ElledorType;
            // With no base type selected, every value and dialog panel is hidden.
            if (elledor == null)
            {
                this.panelInitByDateTime.Visibility = Visibility.Collapsed;
                this.panelInitByValue.Visibility = Visibility.Collapsed;
                this.panelInitByExpression.Visibility = Visibility.Collapsed;
                this.panelInitByImage.Visibility = Visibility.Collapsed;
                this.panelInitByBool.Visibility = Visibility.Collapsed;

                this.panelInitBy.Visibility = Visibility.Collapsed;

                this.panelInitByDateTimeRange.Visibility = Visibility.Collapsed;
                this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;

                this.panelDialogInfoDateTime.Visibility = Visibility.Collapsed;
                this.panelDialogInfoMask.Visibility = Visibility.Collapsed;

                this.panelDialogItems.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (this.comboBoxTypeMode.SelectedIndex == 0 ||
                    this.comboBoxTypeMode.SelectedIndex == 1)
                {
                    // Images are checked before InitBy, so an image type always shows the image
                    // panel and hides the init-by selector.
                    if (elledor.Type == typeof (WriteableBitmap))
                    {
                        this.panelInitByDateTime.Visibility = Visibility.Collapsed;
                        this.panelInitByValue.Visibility = Visibility.Collapsed;
                        this.panelInitByExpression.Visibility = Visibility.Collapsed;
                        this.panelInitByImage.Visibility = Visibility.Visible;
                        this.panelInitByBool.Visibility = Visibility.Collapsed;

                        this.panelInitBy.Visibility = Visibility.Collapsed;

                        this.panelInitByDateTimeRange.Visibility = Visibility.Collapsed;
                        this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                        this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;
                    }

                    else if (this.InitBy == ElledorVariableInitBy.Value)
                    {
                        // Both plain and nullable DateTime or TimeSpan base types use the single
                        // date-time picker panel.
                        bool isDateTime = elledor.Type == typeof (DateTime);
                        bool isTimeSpan = elledor.Type == typeof (TimeSpan);
                        if (elledor.Type == typeof (DateTime?)) isDateTime = true;
                        if (elledor.Type == typeof (TimeSpan?)) isTimeSpan = true;

                        if (isDateTime)
                        {
                            this.panelInitByDateTime.Visibility = Visibility.Visible;
                            this.panelInitByValue.Visibility = Visibility.Collapsed;
                            this.panelInitByExpression.Visibility = Visibility.Collapsed;
                            this.panelInitByImage.Visibility = Visibility.Collapsed;
                            this.panelInitByBool.Visibility = Visibility.Collapsed;

                            this.panelInitBy.Visibility = Visibility.Visible;

                            this.panelInitByDateTimeRange.Visibility = Visibility.Collapsed;
                            this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                            this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;
                        }
                        else if (isTimeSpan)
                        {
                            // Time spans share the date-time picker panel; OK keeps only the
                            // picked time of day.
                            this.panelInitByDateTime.Visibility = Visibility.Visible;
                            this.panelInitByValue.Visibility = Visibility.Collapsed;
                            this.panelInitByExpression.Visibility = Visibility.Collapsed;
                            this.panelInitByImage.Visibility = Visibility.Collapsed;
                            this.panelInitByBool.Visibility = Visibility.Collapsed;

                            this.panelInitBy.Visibility = Visibility.Visible;

                            this.panelInitByDateTimeRange.Visibility = Visibility.Collapsed;
                            this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                            this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;
                        }
                        else if (elledor.Type == typeof (bool))
                        {
                            this.panelInitByDateTime.Visibility = Visibility.Collapsed;
                            this.panelInitByValue.Visibility = Visibility.Collapsed;
                            this.panelInitByExpression.Visibility = Visibility.Collapsed;
                            this.panelInitByImage.Visibility = Visibility.Collapsed;
                            this.panelInitByBool.Visibility = Visibility.Visible;

                            this.panelInitBy.Visibility = Visibility.Visible;

                            this.panelInitByDateTimeRange.Visibility = Visibility.Collapsed;
                            this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                            this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            this.panelInitByDateTime.Visibility = Visibility.Collapsed;
                            this.panelInitByValue.Visibility = Visibility.Visible;
                            this.panelInitByExpression.Visibility = Visibility.Collapsed;
                            this.panelInitByImage.Visibility = Visibility.Collapsed;
                            this.panelInitByBool.Visibility = Visibility.Collapsed;

                            this.panelInitBy.Visibility = Visibility.Visible;

                            this.panelInitByDateTimeRange.Visibility = Visibility.Collapsed;
                            this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                            this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        this.panelInitByDateTime.Visibility = Visibility.Collapsed;
                        this.panelInitByValue.Visibility = Visibility.Collapsed;
                        this.panelInitByExpression.Visibility = Visibility.Visible;
                        this.panelInitByImage.Visibility = Visibility.Collapsed;
                        this.panelInitByBool.Visibility = Visibility.Collapsed;

                        // In expression mode, the init-by row is hidden when the base type is
                        // Image and shown for every other type.
                        this.panelInitBy.Visibility = elledor.Type == typeof (Image) ? Visibility.Collapsed : Visibility.Visible;

                        this.panelInitByDateTimeRange.Visibility = Visibility.Collapsed;
                        this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                        this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;
                    }
                }
                else if (this.comboBoxTypeMode.SelectedIndex == 3)
                {
                    if (this.InitBy == ElledorVariableInitBy.Value)
                    {
                        bool isDateTime = elledor.Type == typeof (DateTime);
                        bool isTimeSpan = elledor.Type == typeof (TimeSpan);
                        if (elledor.Type == typeof (DateTime?)) isDateTime = true;
                        if (elledor.Type == typeof (TimeSpan?)) isTimeSpan = true;

                        if (isDateTime)
                        {
                            this.panelInitByDateTime.Visibility = Visibility.Collapsed;
                            this.panelInitByValue.Visibility = Visibility.Collapsed;
                            this.panelInitByExpression.Visibility = Visibility.Collapsed;
                            this.panelInitByImage.Visibility = Visibility.Collapsed;
                            this.panelInitByBool.Visibility = Visibility.Collapsed;

                            this.panelInitBy.Visibility = Visibility.Visible;

                            this.panelInitByDateTimeRange.Visibility = Visibility.Visible;
                            this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                            this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;
                        }
                        else if (isTimeSpan)
                        {
                            this.panelInitByDateTime.Visibility = Visibility.Collapsed;
                            this.panelInitByValue.Visibility = Visibility.Collapsed;
                            this.panelInitByExpression.Visibility = Visibility.Collapsed;
                            this.panelInitByImage.Visibility = Visibility.Collapsed;
                            this.panelInitByBool.Visibility = Visibility.Collapsed;

                            this.panelInitBy.Visibility = Visibility.Visible;

                            this.panelInitByDateTimeRange.Visibility = Visibility.Visible;
                            this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                            this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            this.panelInitByDateTime.Visibility = Visibility.Collapsed;
                            this.panelInitByValue.Visibility = Visibility.Collapsed;
                            this.panelInitByExpression.Visibility = Visibility.Collapsed;
                            this.panelInitByImage.Visibility = Visibility.Collapsed;
                            this.panelInitByBool.Visibility = Visibility.Collapsed;

                            this.panelInitBy.Visibility = Visibility.Visible;

                            this.panelInitByDateTimeRange.Visibility = Visibility.Collapsed;
                            this.panelInitByValueRange.Visibility = Visibility.Visible;
                            this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        this.panelInitByDateTime.Visibility = Visibility.Collapsed;
                        this.panelInitByValue.Visibility = Visibility.Collapsed;
                        this.panelInitByExpression.Visibility = Visibility.Collapsed;
                        this.panelInitByImage.Visibility = Visibility.Collapsed;
                        this.panelInitByBool.Visibility = Visibility.Collapsed;

                        this.panelInitBy.Visibility = Visibility.Visible;

                        this.panelInitByDateTimeRange.Visibility = Visibility.Collapsed;
                        this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                        this.panelInitByExpressionRange.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    this.panelInitByDateTime.Visibility = Visibility.Collapsed;
                    this.panelInitByValue.Visibility = Visibility.Collapsed;
                    this.panelInitByExpression.Visibility = Visibility.Collapsed;
                    this.panelInitByImage.Visibility = Visibility.Collapsed;
                    this.panelInitByBool.Visibility = Visibility.Collapsed;

                    this.panelInitBy.Visibility = Visibility.Collapsed;

                    this.panelInitByDateTimeRange.Visibility = Visibility.Collapsed;
                    this.panelInitByValueRange.Visibility = Visibility.Collapsed;
                    this.panelInitByExpressionRange.Visibility = Visibility.Collapsed;
                }

	    // The dialog panels use the combined type from the Type property, so a list or range type
	    // counts here.
	    var type = Type;
            // The negated conjunction is true exactly when the type is DateTime, DateTime? or
            // DateTimeRange. The panel therefore shows for those types and DateTimeList, and only
            // when RequestFromUser is checked.
            this.panelDialogInfoDateTime.Visibility = (this.checkBoxRequestFromUser.IsChecked.GetValueOrDefault() &&
		(!(type != typeof(DateTime) && type != typeof(DateTime?) && type != typeof(DateTimeRange)) ||
		type == typeof(DateTimeList))).ToVisibility();

            // By the same reasoning, the mask panel shows for string, StringRange and StringList
            // while RequestFromUser is checked.
            this.panelDialogInfoMask.Visibility = (this.checkBoxRequestFromUser.IsChecked.GetValueOrDefault() &&
                               (!(type != typeof(string) && type != typeof(StringRange)) ||
                                type == typeof(StringList))).ToVisibility();

	    this.panelDialogItems.Visibility = (this.checkBoxRequestFromUser.IsChecked.GetValueOrDefault()).ToVisibility();
            }

	    // This runs outside the base-type branch, so the items and columns panels follow
	    // RequestFromUser and the data source even when no type is selected.
	    if (this.checkBoxRequestFromUser.IsChecked.GetValueOrDefault())
            {
                this.panelItems.Visibility = (this.comboBoxDataSource.SelectedIndex == 0).ToVisibility();
                this.panelColumns.Visibility = (this.comboBoxDataSource.SelectedIndex == 1).ToVisibility();
            }
            else
            {
                this.panelItems.Visibility = Visibility.Collapsed;
                this.panelColumns.Visibility = Visibility.Collapsed;
            }

            // A null or empty list shows the localized not-assigned text in brackets. Otherwise
            // the items are joined with "; " and formatted with the current DateTimeType: for
            // example, items a, b and c give "a; b; c".
            if (this.Items == null || this.Items.Count == 0)
                this.textBoxItems.Text = "[" + ElledorLocalization.Get("Report", "NotAssigned") + "]";
            else
            {
                var sb = new StringBuilder();
                bool first = true;
                foreach (ElledorDialogInfoItem element in this.Items)
                {
                    if (first)
                    {
                        sb.Append(element.ToString(this.DateTimeType));
                        first = false;
                    }
                    else
                    {
                        sb.Append("; ");
                        sb.Append(element.ToString(this.DateTimeType));
                    }
                }
                this.textBoxItems.Text = sb.ToString();
            }
        }
        /// <summary>
        /// Adds one combo item per base type, with the ElledorType as Tag and its name as Content.
        /// The Type property and CheckStates cast the Tag back to ElledorType. Clearing first keeps
        /// repeated calls from adding the items twice.
        /// </summary>
        private void BuildTypes()
        {
            this.comboBoxType.Items.Clear();
            var types = ElledorType.GetBaseTypes();
            foreach (var item in types)
            {
                var cbItem = new ElledorComboBoxItem();
                cbItem.Tag = item;
                cbItem.Content = item.Name;
                this.comboBoxType.Items.Add(cbItem);
            }
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Opens the help viewer at the dictionary variables topic.
        /// </summary>
        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/data_data_dictionary_variables.htm");
        }
        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            GoBack();
        }
        /// <summary>
        /// Runs CheckStates again so the items summary, which is formatted with DateTimeType, shows
        /// the new format.
        /// </summary>
        private void ComboBoxDateTimeFormatSelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckStates();
        }
        /// <summary>
        /// The combined type is read once on entry, and every check below compares that value.
        /// </summary>
        private void CbTypeSelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            Type type = this.Type;

            // When list or range mode is selected and the type read on entry is bool, ulong, uint,
            // ushort, sbyte, Image or object, the mode goes back to index 0. CheckDefault then
            // fills zero bounds for empty numeric ranges.
            if (this.comboBoxTypeMode.SelectedIndex == 2 || this.comboBoxTypeMode.SelectedIndex == 3)
            {
                if (type == typeof (bool) || type == typeof (ulong) || type == typeof (uint) ||
                    type == typeof (ushort) || type == typeof (sbyte) || type == typeof (Image) ||
                    type == typeof (object))
                {
                    this.comboBoxTypeMode.SelectedIndex = 0;
                }
                CheckDefault();
            }

            // Object and object array types cannot be requested from the user, so the checkbox is
            // cleared and disabled; every other type re-enables it.
            if (type == typeof (object) || type == typeof (object[]))
            {
                this.checkBoxRequestFromUser.IsChecked = false;
                this.checkBoxRequestFromUser.IsEnabled = false;
            }
            else
            {
                this.checkBoxRequestFromUser.IsEnabled = true;
            }

            // Once loading has finished, a type change discards the items, since they were entered
            // for the previous type.
            if (!lockRemoveItems && this.Items != null)
            {
                this.Items.Clear();
            }

            // Boolean types turn off allow user values.
            if (type == typeof (bool) || type == typeof (bool?) || type == typeof (BoolList))
            {
                this.checkBoxAllowUserValues.IsChecked = false;
            }

            CheckStates();
        }
        /// <summary>
        /// Here the fallback works the other way from the type handler: when list or range mode is
        /// chosen for bool, unsigned, sbyte, Image or object, the base type is changed to long.
        /// </summary>
        private void ComboBoxTypeModeSelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            Type type = this.Type;

            if (this.comboBoxTypeMode.SelectedIndex == 2 || this.comboBoxTypeMode.SelectedIndex == 3)
            {
                if (type == typeof (bool) || type == typeof (ulong) || type == typeof (uint) ||
                    type == typeof (ushort) || type == typeof (sbyte) || type == typeof (Image) ||
                    type == typeof (object))
                {
                    this.Type = typeof (long);
                }
                CheckDefault();
            }

            // Object types also clear RequestFromUser here. Disabling the checkbox is left to the
            // type handler.
            if (type == typeof (object) || type == typeof (object[]))
            {
                this.checkBoxRequestFromUser.IsChecked = false;
            }
            // After loading, items are cleared only when the mode moves into or out of range mode.
            // For example, going from 2 to 3 clears them, while going from 0 to 2 keeps them.
            if (!lockRemoveItems && prevIndex != this.comboBoxTypeMode.SelectedIndex)
            {
                if (prevIndex != 3 && this.comboBoxTypeMode.SelectedIndex == 3)
                    this.Items.Clear();
                if (prevIndex == 3 && this.comboBoxTypeMode.SelectedIndex != 3)
                    this.Items.Clear();
            }

            // Range mode forces the Items data source and locks the combo, because the columns
            // source is not offered for ranges.
            if (this.comboBoxTypeMode.SelectedIndex == 3)
            {
                this.comboBoxDataSource.SelectedIndex = 0;
                this.comboBoxDataSource.IsEnabled = false;
            }
            else
            {
                this.comboBoxDataSource.IsEnabled = true;
            }

            CheckStates();

            // Updated last so the comparisons above still see the previous mode.
            prevIndex = comboBoxTypeMode.SelectedIndex;
        }
        /// <summary>
        /// The init-by choice decides between the value and expression panels, so the layout is
        /// rebuilt.
        /// </summary>
        private void ComboBoxInitBySelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckStates();
        }
        /// <summary>
        /// A checked not-assigned box disables its picker; OK then stores null for that value or
        /// bound.
        /// </summary>
        private void CheckBoxNotAssignedCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            this.dateTimePickerDefaultValue.IsEnabled = !(this.checkBoxNotAssigned.IsChecked.GetValueOrDefault());
        }
        /// <summary>
        /// Same rule for the From bound of a range.
        /// </summary>
        private void CheckBoxNotAssignedFromCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            this.dateTimePickerDefaultValueFrom.IsEnabled = !(this.checkBoxNotAssignedFrom.IsChecked.GetValueOrDefault());
        }
        /// <summary>
        /// Same rule for the To bound of a range.
        /// </summary>
        private void CheckBoxNotAssignedToCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            this.dateTimePickerDefaultValueTo.IsEnabled = !(this.checkBoxNotAssignedTo.IsChecked.GetValueOrDefault());
        }
        /// <summary>
        /// The columns source is not allowed in range mode, so selecting it there switches back to
        /// index 0 before the panels update.
        /// </summary>
        private void ComboBoxDataSourceSelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.comboBoxDataSource.SelectedIndex == 1 && this.comboBoxTypeMode.SelectedIndex == 3)
                this.comboBoxDataSource.SelectedIndex = 0;
            CheckStates();
        }
        /// <summary>
        /// Lets the user pick a png, bmp or jpg file. Cancelling the picker leaves the current
        /// image unchanged. Any exception while opening or decoding the file is shown in the header
        /// instead of being thrown.
        /// </summary>
        private async void ButtonImageOpenClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var vfr = new FileOpenPicker();
                vfr.SuggestedStartLocation = PickerLocationId.ComputerFolder;
                vfr.FileTypeFilter.Add(".png");
                vfr.FileTypeFilter.Add(".bmp");
                vfr.FileTypeFilter.Add(".jpg");

                StorageFile file = (await vfr.PickSingleFileAsync());
                if (file == null) return;

                var ras = await file.OpenAsync(FileAccessMode.Read);
                if (ras == null) return;

                // The constructor needs a size; SetSource then loads the picked image data from
                // the stream into the bitmap.
                var wb = new WriteableBitmap(1, 1);
                wb.SetSource(ras);
                this.pictureBox.Source = wb;
                // The stream is disposed once SetSource has taken the data.
                ras.Dispose();
                // Setting the property after the preview enables the remove button.
                this.Image = wb;
            }
            catch (Exception ex)
            {
                headerControl.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// Clears both the stored image and the preview, which disables the remove button through
        /// the Image setter.
        /// </summary>
        private void ButtonImageRemoveClick(object sender, RoutedEventArgs e)
        {
            this.Image = null;
            this.pictureBox.Source = null;
        }
        /// <summary>
        /// A read-only variable cannot be requested from the user, so the checkbox is disabled. Its
        /// checked state is left as it is.
        /// </summary>
        private void CbReadOnlyCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            this.checkBoxRequestFromUser.IsEnabled = !(this.checkBoxReadOnly.IsChecked.GetValueOrDefault());
        }
        /// <summary>
        /// Toggling RequestFromUser either way sets allow user values back to checked. It also
        /// moves object types to string, since object types cannot be requested from the user.
        /// </summary>
        private void CheckBoxRequestFromUserCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            this.checkBoxAllowUserValues.IsChecked = true;

            Type type = this.Type;
            if (type == typeof (object) || type == typeof (object[]))
            {
                this.Type = typeof (string);
            }

            CheckStates();
        }
        /// <summary>
        /// Checks the name first and then the alias; whitespace-only text counts as empty, and only
        /// the first error is shown. The undo point is saved before the dictionary changes so this
        /// edit can be undone. The page then builds a new variable, stores it, refreshes the
        /// dictionary panel and navigates back.
        /// </summary>
        private async void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            string strError = null;
            if (this.textBoxVariableName.Text.Trim().Length == 0)
            {
                strError = string.Format(ElledorLocalization.Get("Errors", "FieldRequire"), ElledorLocalization.Get("PropertyMain", "Name"));
            }
            else if (this.textBoxVariableAlias.Text.Trim().Length == 0)
            {
                strError = string.Format(ElledorLocalization.Get("Errors", "FieldRequire"), ElledorLocalization.Get("PropertyMain", "Alias"));
            }
            if (strError != null)
            {
                this.headerControl.ShowError(strError);
                return;
            }

            await designerControl.UndoRedoSaveAsync();

            {
                var type = this.Type;
                string expression;
                // Plain DateTime and TimeSpan start with an empty expression because their value
                // is set through ValueObject below. Every other type starts with the text from the
                // default value box.
                if (type == typeof (DateTime) || type == typeof (TimeSpan))
                    expression = string.Empty;
                else
                    expression = this.textBoxDefaultValue.Text;

                // The name is trimmed before it is stored, while the alias and description are
                // stored as typed.
                var variable = new ElledorVariable(this.category, this.textBoxVariableName.Text.Trim(),
                    this.textBoxVariableAlias.Text, this.textBoxDescription.Text, type,
                    expression, this.checkBoxReadOnly.IsChecked.GetValueOrDefault(),
                    this.InitBy, this.checkBoxRequestFromUser.IsChecked.GetValueOrDefault());

                // Expressions are unpacked back to the stored form, reversing the PackExpression
                // calls made on load.
                if (variable.InitBy == ElledorVariableInitBy.Expression)
                {
                    if (ElledorTypeFinder.FindType(type, typeof (Range)))
                    {
                        variable.InitByExpressionFrom =
                            ElledorExpressionPacker.UnPackExpression(this.textBoxInitByExpressionFrom.Text,
                                designerControl, false);
                        variable.InitByExpressionTo =
                            ElledorExpressionPacker.UnPackExpression(this.textBoxInitByExpressionTo.Text,
                                designerControl, false);
                    }
                    else
                    {
                        variable.Value = ElledorExpressionPacker.UnPackExpression(this.textBoxInitByExpression.Text,
                            designerControl, false);
                    }
                }
                else
                {
                    bool isDateTime = type == typeof (DateTime) || type == typeof (DateTime?) ||
                                      type == typeof (DateTimeRange);
                    bool isTimeSpan = type == typeof (TimeSpan) || type == typeof (TimeSpan?) ||
                                      type == typeof (TimeSpanRange);

                    if (isDateTime || isTimeSpan)
                    {
                        // A range bound is set only when its not-assigned box is exactly unchecked
                        // (IsChecked == false); a checked or null state stores a null bound. For
                        // example, From checked and To unchecked gives a range with a null From
                        // and the To picker's value.
                        if (type == typeof (DateTimeRange) || type == typeof (TimeSpanRange))
                        {
                            if (type == typeof (DateTimeRange))
                            {
                                DateTime? from = null;
                                if (this.checkBoxNotAssignedFrom.IsChecked == false)
                                    from = this.dateTimePickerDefaultValueFrom.CurrentlySelectedDate;

                                DateTime? to = null;
                                if (this.checkBoxNotAssignedTo.IsChecked == false)
                                    to = this.dateTimePickerDefaultValueTo.CurrentlySelectedDate;

                                variable.ValueObject = new DateTimeRange(from, to);
                            }
                            if (type == typeof (TimeSpanRange))
                            {
                                TimeSpan? from = null;
                                if (this.checkBoxNotAssignedFrom.IsChecked == false)
                                    from = this.dateTimePickerDefaultValueFrom.CurrentlySelectedDate.TimeOfDay;

                                TimeSpan? to = null;
                                if (this.checkBoxNotAssignedTo.IsChecked == false)
                                    to = this.dateTimePickerDefaultValueTo.CurrentlySelectedDate.TimeOfDay;
                                
                                variable.ValueObject = new TimeSpanRange(from, to);
                            }
                        }
                        else
                        {
                            // A checked not-assigned box stores null for a plain or nullable date
                            // or time value.
                            if (checkBoxNotAssigned.IsChecked.GetValueOrDefault())
                            {
                                variable.ValueObject = null;
                            }
                            else
                            {
                                if (isDateTime)
                                    variable.ValueObject = dateTimePickerDefaultValue.CurrentlySelectedDate;

                                if (isTimeSpan)
                                    variable.ValueObject = dateTimePickerDefaultValue.CurrentlySelectedDate.TimeOfDay;
                            }
                        }
                    }
                    else if (type == typeof (WriteableBitmap))
                    {
                        // Images are stored with the Image type, reversing the WriteableBitmap
                        // mapping used on load. The value object is the current bitmap, or null
                        // when none is loaded.
                        if (this.Image == null)
                        {
                            variable.Type = typeof (Image);
                            variable.ValueObject = null;
                        }
                        else
                        {
                            variable.Type = typeof (Image);
                            variable.ValueObject = this.Image;
                        }
                    }
                    else if (type == typeof (bool))
                    {
                        // The bool value comes from the checkbox; an indeterminate state counts as
                        // false.
                        variable.Type = typeof (bool);
                        variable.ValueObject = this.checkBoxDefaultValue.IsChecked.GetValueOrDefault();
                    }
                    else
                    {
                        // Range types are created through Activator from the concrete range type
                        // and filled by Parse from the two text boxes.
                        if (ElledorTypeFinder.FindType(type, typeof (Range)))
                        {
                            var range = (Range) Activator.CreateInstance(type);
                            range.Parse(this.textBoxDefaultValueFrom.Text, this.textBoxDefaultValueTo.Text);
                            variable.ValueObject = range;
                        }
                        else
                            variable.Value = this.textBoxDefaultValue.Text;
                    }
                }

                // Dialog info is written only when RequestFromUser is checked. The columns source
                // keeps the column names and empties the keys and values arrays. The items source
                // clears the column names and stores the working items for the type.
                if (this.checkBoxRequestFromUser.IsChecked.GetValueOrDefault())
                {
                    if (variable.DialogInfo == null)
                        variable.DialogInfo = new ElledorDialogInfo();

                    variable.DialogInfo.AllowUserValues = this.checkBoxAllowUserValues.IsChecked.GetValueOrDefault();

                    variable.DialogInfo.ItemsInitializationType =
                        this.comboBoxDataSource.SelectedIndex == 0
                            ? ElledorItemsInitializationType.Items
                            : ElledorItemsInitializationType.Property;

                    if (variable.DialogInfo.ItemsInitializationType == ElledorItemsInitializationType.Property)
                    {
                        variable.DialogInfo.KeysColumn = this.textBoxColumnRun.Text.Length == 0
                            ? string.Empty
                            : this.textBoxColumnRun.Text;
                        variable.DialogInfo.ValuesColumn = this.textBoxColumnValues.Text.Length == 0
                            ? string.Empty
                            : this.textBoxColumnValues.Text;
                        variable.DialogInfo.Keys = new string[0];
                        variable.DialogInfo.Values = new string[0];
                    }
                    else
                    {
                        variable.DialogInfo.KeysColumn = string.Empty;
                        variable.DialogInfo.ValuesColumn = string.Empty;
                        variable.DialogInfo.SetDialogInfoItems(this.Items, type);
                    }

                    // The date format and the mask are saved for the same type groups that were
                    // loaded in OnNavigatedTo.
                    if (type == typeof (DateTime) || type == typeof (DateTime?) ||
                        type == typeof (DateTimeRange) || type == typeof (DateTimeList))
                    {
                        variable.DialogInfo.DateTimeType = this.DateTimeType;
                    }

                    if (type == typeof (string) || type == typeof (StringRange) || type == typeof (StringList))
                    {
                        variable.DialogInfo.Mask = this.textBoxMask.Text;
                    }
                }

                // In edit mode the new object replaces the original at the original's index;
                // otherwise it is appended to the variables.
                if (isEditMode)
                    designerControl.Report.Dictionary.Variables[designerControl.Report.Dictionary.Variables.IndexOf(this.variable)] = variable;
                else
                    designerControl.Report.Dictionary.Variables.Add(variable);
            }

            // The dictionary panel is refreshed before leaving, and GoBack then runs
            // OnNavigatedFrom to restore the designer.
            await designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
            GoBack();
        }
        /// <summary>
        /// Opens the expression editor for the sender text box, with all dictionary elements
        /// available. Start is not awaited, so the dictionary panel refresh runs right after Start
        /// returns.
        /// </summary>
        private async void ElledorEditableTextBoxButtonClick(object sender, EventArgs e)
        {
            var winEditor = new ElledorTextEditorForEditableTextBox(designerControl, sender, bottomAppBar, true);
            winEditor.Start(ElledorDictionaryPanelService.DictBuildType.All, true, ElledorLocalization.Get("DesignerRT", "EditExpression"));

            await designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
        }
        /// <summary>
        /// Same as the expression editor, but only data sources and business objects are offered,
        /// for the keys and values column boxes.
        /// </summary>
        private async void ElledorEditableTextBoxColumnButtonClick(object sender, EventArgs e)
        {
            var winEditor = new ElledorTextEditorForEditableTextBox(designerControl, sender, bottomAppBar, false);
            winEditor.Start(ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects, true, ElledorLocalization.Get("DesignerRT", "EditExpression"));

            await designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
        }
        /// <summary>
        /// Closes the app bar and opens the items window with the current items and combined type.
        /// It shows the designer's properties panel and sends property grid changes to the window.
        /// The handlers attached here are removed in DialogInfoItemsWindowClosed.
        /// </summary>
        private void TextBoxItemsButtonClick(object sender, EventArgs e)
        {
            this.bottomAppBar.IsOpen = false;

            var dialogPage = new ElledorDialogInfoItemsWindow(this, designerControl, this.Items, this.Type){RightMargin = 500};
            dialogPage.Show();
            dialogPage.Closed += DialogInfoItemsWindowClosed;
            designerControl.ShowPropertiesFlowPanel();
            designerControl.PropertiesPanelService.propertyGrid.ChangeValue += dialogPage.PropertyGridChangeValue;
        }
        /// <summary>
        /// Removes the property grid handler added when the window opened and hides the flow panel.
        /// It then takes the edited items, rebuilds the summary text through CheckStates and
        /// reopens the app bar.
        /// </summary>
        private void DialogInfoItemsWindowClosed(object sender, EventArgs e)
        {
            var wnd = (ElledorDialogInfoItemsWindow) sender;
            designerControl.PropertiesPanelService.propertyGrid.ChangeValue -= wnd.PropertyGridChangeValue;

            designerControl.HideRootFlowPanel();
            this.Items = wnd.GetItems();
            this.CheckStates();
            this.bottomAppBar.IsOpen = true;
        }
        #endregion
    }
}
