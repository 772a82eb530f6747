/*
 * Builds the editor for a list-typed report variable and turns what the user enters into a typed
 * list. The constructor reads the variable's dialog items and adds one row for each item. When the
 * dialog allows user values, each row is an editable item control that shares btInfo and removes
 * itself through RemoveItem; otherwise each row is a pre-checked CheckBox tagged with its item.
 * The Add and Remove All buttons exist only in the editable mode. GetResult walks the same rows,
 * reading Value from item controls or KeyObject from checked boxes, so the row type and the
 * AllowUserValues flag must agree for its casts to hold.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT.Controls;


namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    internal sealed class ElledorListButtonXControl : UserControl, IElledorListButtonX
    {
        #region Fields
        /// <summary>
        /// Vertical stack holding the rows; its children are either all item controls or all
        /// CheckBoxes, depending on AllowUserValues when they were added.
        /// </summary>
        private StackPanel listValues = null;
        private readonly ElledorListType listType;
        /// <summary>
        /// Root content; it holds listValues and, in editable mode, the two buttons inserted ahead
        /// of it.
        /// </summary>
        private StackPanel panel;
        /// <summary>
        /// Created only by Initialize, so both buttons stay null when the dialog does not allow
        /// user values.
        /// </summary>
        private ElledorButton buttonAdd;
        private ElledorButton buttonRemoveAll;
        /// <summary>
        /// Passed to every item control so it can read the variable and list type and call back
        /// into RemoveItem on this control.
        /// </summary>
        private readonly ButtonListInfo btInfo = null;
        #endregion

        #region Properties
        /// <summary>
        /// Maps the list type to the matching request kind; any type without a case here, such as
        /// BoolList, yields None.
        /// </summary>
        public ElledorRequestFromUserType RequestFromUserType
        {
            get
            {
                switch (listType)
                {
                    case ElledorListType.DateTimeList:
                        return ElledorRequestFromUserType.DateTimeList;

                    case ElledorListType.TimeSpanList:
                        return ElledorRequestFromUserType.TimeSpanList;

                    case ElledorListType.CharList:
                        return ElledorRequestFromUserType.CharList;

                    case ElledorListType.FloatList:
                        return ElledorRequestFromUserType.FloatList;

                    case ElledorListType.DoubleList:
                        return ElledorRequestFromUserType.DoubleList;

                    case ElledorListType.DecimalList:
                        return ElledorRequestFromUserType.DoubleList;

                    case ElledorListType.GuidList:
                        return ElledorRequestFromUserType.GuidList;

                    case ElledorListType.StringList:
                        return ElledorRequestFromUserType.StringList;

                    case ElledorListType.ByteList:
                        return ElledorRequestFromUserType.ByteList;

                    case ElledorListType.ShortList:
                        return ElledorRequestFromUserType.ShortList;

                    case ElledorListType.IntList:
                        return ElledorRequestFromUserType.IntList;

                    case ElledorListType.LongList:
                        return ElledorRequestFromUserType.LongList;
                }
                return ElledorRequestFromUserType.None;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Hides the row stack when it is empty and toggles Remove All. It reads buttonRemoveAll,
        /// so it must run only after Initialize has created the buttons, which is why the
        /// constructor defers it until then.
        /// </summary>
        private void UpdatePanel()
        {
            if (listValues.Children == null) return;
            if (listValues.Children.Count == 0)
            {
                listValues.Visibility = Visibility.Collapsed;
                buttonRemoveAll.IsEnabled = false;
            }
            else
            {
                // For a non-empty list, Remove All follows AllowUserValues, the same flag that
                // decides whether the button exists.
                buttonRemoveAll.IsEnabled = btInfo.Variable.DialogInfo.AllowUserValues;
                listValues.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Appends one row for infoItem; updatePanel lets the constructor add many rows and refresh
        /// once at the end. In editable mode the list type picks the item control: Float, Double
        /// and Decimal share one double-style control, and Byte, Short, Int and Long share the
        /// long-style one. infoItem may be null, as it is when the Add button calls this method.
        /// </summary>
        private void AddNewItem(ElledorDialogInfoItem infoItem, bool updatePanel)
        {
            if (btInfo.Variable.DialogInfo.AllowUserValues)
            {
                IElledorListItemControl control = null;

                switch (listType)
                {
                    case ElledorListType.DateTimeList:
                        control = new ElledorListDateTimeItemControl(btInfo, infoItem);
                        break;

                    case ElledorListType.TimeSpanList:
                        control = new ElledorListTimeSpanItemControl(btInfo, infoItem);
                        break;

                    case ElledorListType.CharList:
                        control = new ElledorListCharItemControl(btInfo, infoItem);
                        break;

                    case ElledorListType.FloatList:
                    case ElledorListType.DoubleList:
                    case ElledorListType.DecimalList:
                        control = new ElledorListDoubleItemControl(btInfo, infoItem);
                        break;

                    case ElledorListType.GuidList:
                        control = new ElledorListGuidItemControl(btInfo, infoItem);
                        break;

                    case ElledorListType.StringList:
                        control = new ElledorListStringItemControl(btInfo, infoItem);
                        break;

                    case ElledorListType.ByteList:
                    case ElledorListType.ShortList:
                    case ElledorListType.IntList:
                    case ElledorListType.LongList:
                        control = new ElledorListLongItemControl(btInfo, infoItem);
                        break;

                    case ElledorListType.BoolList:
                        control = new ElledorListBoolItemControl(btInfo, infoItem);
                        break;
                }
                
                // A list type with no case leaves control null, and nothing is added.
                if (control != null)
                {
                    listValues.Children.Add(control as UIElement);
                    if (updatePanel) UpdatePanel();
                }
            }
            else
            {
                // In fixed-values mode each item becomes a checkbox that starts checked, so
                // GetResult returns every key unless the user unchecks some.
                var checkBox = new CheckBox();
                // The label is the value, a space, then the key in brackets: for Value "Red" and
                // key 1 this gives "Red [1]", and for a null Value just "[1]".
                checkBox.Content = string.Format("{0}[{1}]", infoItem.Value == null ? string.Empty : infoItem.Value.ToString() + " ", infoItem.KeyObject.ToString());
                checkBox.IsChecked = true;
                // Tag keeps the item so GetResult can read its KeyObject later.
                checkBox.Tag = infoItem;
                listValues.Children.Add(checkBox);
            }
        }

        /// <summary>
        /// Called by an item control's remove button through btInfo; it refreshes visibility and
        /// Remove All afterwards.
        /// </summary>
        internal void RemoveItem(UIElement control)
        {
            listValues.Children.Remove(control);
            UpdatePanel();
        }

        /// <summary>
        /// Creates an empty typed list for the list type, with any unlisted type falling to
        /// BoolList, then fills it from the rows in display order.
        /// </summary>
        public object GetResult()
        {
            var dList = default(IElledorList);

            switch (listType)
            {
                case ElledorListType.DateTimeList:
                    dList = new DateTimeList();
                    break;

                case ElledorListType.TimeSpanList:
                    dList = new TimeSpanList();
                    break;

                case ElledorListType.CharList:
                    dList = new CharList();
                    break;

                case ElledorListType.ByteList:
                    dList = new ByteList();
                    break;

                case ElledorListType.FloatList:
                    dList = new FloatList();
                    break;

                case ElledorListType.DoubleList:
                    dList = new DoubleList();
                    break;

                case ElledorListType.DecimalList:
                    dList = new DecimalList();
                    break;

                case ElledorListType.GuidList:
                    dList = new GuidList();
                    break;

                case ElledorListType.StringList:
                    dList = new StringList();
                    break;

                case ElledorListType.ShortList:
                    dList = new ShortList();
                    break;

                case ElledorListType.IntList:
                    dList = new IntList();
                    break;

                case ElledorListType.LongList:
                    dList = new LongList();
                    break;

                default:
                    dList = new BoolList();
                    break;
            }

            if (btInfo.Variable.DialogInfo.AllowUserValues)
            {
                // Each child is cast to IElledorListItemControl; this holds because editable mode
                // only ever adds item controls.
                foreach (var control in listValues.Children)
                {
                    var itemControl = (IElledorListItemControl)control;
                    dList.AddElement(itemControl.Value);
                }
            }
            else
            {
                // Only checked boxes contribute, and they add the item's key rather than its
                // display value.
                foreach (var control in listValues.Children)
                {
                    var checkBox = (CheckBox)control;
                    if (checkBox.IsChecked.GetValueOrDefault() && checkBox.IsChecked.HasValue)
                        dList.AddElement(((ElledorDialogInfoItem)checkBox.Tag).KeyObject);
                }
            }

            return dList;
        }

        /// <summary>
        /// Creates Add and Remove All and inserts them at positions 0 and 1 of panel, above
        /// listValues, which InitializeComponent has already placed there; panel must exist first.
        /// </summary>
        private void Initialize()
        {
            this.buttonAdd = new ElledorButton();
            this.buttonAdd.Content = ElledorLocalization.Get("FormDictionaryDesigner", "NewItem", true);
            this.buttonAdd.MinWidth = 150;
            this.buttonAdd.Click += ButtonAddClick;

            this.buttonRemoveAll = new ElledorButton();
            this.buttonRemoveAll.MinWidth = 150;
            this.buttonRemoveAll.Click += ButtonRemoveAllClick;
            this.buttonRemoveAll.Content = ElledorLocalization.Get("Buttons", "RemoveAll", true);

            this.panel.Children.Insert(0, this.buttonAdd);
            this.panel.Children.Insert(1, this.buttonRemoveAll);
        }

        private void ButtonAddClick(object sender, RoutedEventArgs e)
        {
            // Passes no dialog item, so the new row starts with the item control's own default
            // text.
            AddNewItem(null, true);
        }

        private void ButtonRemoveAllClick(object sender, RoutedEventArgs e)
        {
            // Clears all rows at once, then refreshes to hide the empty stack and disable this
            // button.
            listValues.Children.Clear();
            this.UpdatePanel();
        }

        /// <summary>
        /// Builds listValues and panel; it must run before any row is added or Initialize inserts
        /// the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.MinWidth = 200;
            this.Margin = new Thickness(0, 0, 8, 0);

            this.listValues = new StackPanel();

            this.listValues.Margin = new Thickness(3, 0, 0, 0);

            this.panel = new StackPanel();
            this.panel.Children.Add(listValues);

            this.Content = panel;
        }

        /// <summary>
        /// Builds the layout, records the shared btInfo, loads the variable's existing dialog items
        /// as rows, then adds the edit buttons when user values are allowed.
        /// </summary>
        public ElledorListButtonXControl(ElledorListType type, ElledorVariable variable)
        {
            this.InitializeComponent();

            this.listType = type;

            // btInfo must be set before any rows are created, since each item control keeps it.
            this.btInfo = new ButtonListInfo()
            {
                Variable = variable,
                ButtonXControl = this,
                Type = this.listType
            };

            // This local shadows the listValues field: it holds the dialog items, while the field
            // is the row stack.
            List<ElledorDialogInfoItem> listValues = null;

            switch (type)
            {
                case ElledorListType.DateTimeList:
                    listValues = variable.DialogInfo.GetDialogInfoItems(typeof(DateTimeList));
                    break;

                case ElledorListType.TimeSpanList:
                    listValues = variable.DialogInfo.GetDialogInfoItems(typeof(TimeSpanList));
                    break;

                case ElledorListType.CharList:
                    listValues = variable.DialogInfo.GetDialogInfoItems(typeof(CharList));
                    break;

                // Float and Double read items as DoubleList, and Byte through Long read them as
                // LongList, matching the shared item controls in AddNewItem.
                case ElledorListType.FloatList:
                case ElledorListType.DoubleList:
                    listValues = variable.DialogInfo.GetDialogInfoItems(typeof(DoubleList));
                    break;

                case ElledorListType.DecimalList:
                    listValues = variable.DialogInfo.GetDialogInfoItems(typeof(DecimalList));
                    break;

                case ElledorListType.GuidList:
                    listValues = variable.DialogInfo.GetDialogInfoItems(typeof(GuidList));
                    break;

                case ElledorListType.StringList:
                    listValues = variable.DialogInfo.GetDialogInfoItems(typeof(StringList));
                    break;

                case ElledorListType.ByteList:
                case ElledorListType.ShortList:
                case ElledorListType.IntList:
                case ElledorListType.LongList:
                    listValues = variable.DialogInfo.GetDialogInfoItems(typeof(LongList));
                    break;

                case ElledorListType.BoolList:
                    listValues = variable.DialogInfo.GetDialogInfoItems(typeof(BoolList));
                    break;
            }
            
            // When no case matches, the local stays null and the control starts with no rows.
            if (listValues != null)
            {
                for (int index = 0; index < listValues.Count; index++)
                {
                    // Rows are added without refreshing because the buttons that UpdatePanel
                    // touches do not exist yet.
                    this.AddNewItem(listValues[index], false);
                }
            }

            // Add buttons for edit values
            if (variable.DialogInfo.AllowUserValues)
            {
                this.Initialize();
                // One refresh after Initialize sets visibility and Remove All from the rows just
                // loaded.
                this.UpdatePanel();
            }
        }
        #endregion
    }
}
