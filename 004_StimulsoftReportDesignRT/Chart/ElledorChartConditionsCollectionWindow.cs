using System.CodeDom.Compiler;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.HelpOnline;
using Windows.ApplicationModel;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal sealed class ElledorChartConditionsCollectionWindow : ElledorWindow, IComponentConnector
    {
        private readonly ElledorSeries series;
        private readonly ElledorChartConditionsCollection filters;

        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorListView listBoxConditions;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorWindowNavigationLeftButton buttonOK;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorWindowNavigationLeftButton buttonCancel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorWindowNavigationRightButton buttonAdd;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorWindowNavigationRightButton buttonRemove;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private bool _contentLoaded;

        public ElledorChartConditionsCollectionWindow(ElledorSeries series, ElledorChartConditionsCollection filters)
        {
            InitializeComponent();

            if (DesignMode.DesignModeEnabled)
                return;

            this.filters = filters;
            this.series = series;

            HasHelpButton = true;

            Localize();
            Build();
        }

        private void Localize()
        {
            Title = ElledorLocalization.Get("FormConditions", "title");

            AutomationProperties.SetName(buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
            AutomationProperties.SetName(buttonAdd, ElledorLocalization.GetEx("FormConditions", "AddCondition"));
            AutomationProperties.SetName(buttonRemove, ElledorLocalization.GetEx("FormConditions", "RemoveCondition"));
        }

        private void Build()
        {
            foreach (ElledorChartCondition condition in filters)
            {
                string item = null;
                string value = condition.Value;

                switch (condition.Item)
                {
                    case ElledorFilterItem.Value:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue");
                        break;

                    case ElledorFilterItem.ValueEnd:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueEnd");
                        break;

                    case ElledorFilterItem.Argument:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemArgument");
                        break;

                    case ElledorFilterItem.ValueOpen:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueOpen");
                        break;

                    case ElledorFilterItem.ValueClose:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueClose");
                        break;

                    case ElledorFilterItem.ValueLow:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueLow");
                        break;

                    case ElledorFilterItem.ValueHigh:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueHigh");
                        break;
                }

                string condit = ElledorFilterHelper.ConvertConditionToString(condition.Condition);
                string dataType = ElledorFilterHelper.ConvertDataTypeToString(condition.DataType);
                AddLevel(condition.Color, item, condit, dataType, value);
            }
        }

        private void AddLevel(Color color, string item, string condition, string dataType, string value)
        {
            var control = new ElledorChartConditionZoneControl(series, color, item, condition, dataType, value);
            listBoxConditions.Items.Add(control);
            listBoxConditions.SelectedIndex = listBoxConditions.Items.Count - 1;
        }

        private void AddFilters()
        {
            filters.Clear();
            foreach (ElledorChartConditionZoneControl control in listBoxConditions.Items)
            {
                ElledorFilterItem item = ElledorFilterItem.Argument;
                if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue"))
                {
                    item = ElledorFilterItem.Value;
                }
                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueEnd"))
                {
                    item = ElledorFilterItem.ValueEnd;
                }
                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemArgument"))
                {
                    item = ElledorFilterItem.Argument;
                }
                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueOpen"))
                {
                    item = ElledorFilterItem.ValueOpen;
                }
                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueClose"))
                {
                    item = ElledorFilterItem.ValueClose;
                }
                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueLow"))
                {
                    item = ElledorFilterItem.ValueLow;
                }
                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueHigh"))
                {
                    item = ElledorFilterItem.ValueHigh;
                }

                ElledorFilterCondition condition = ElledorFilterHelper.ConvertStringToCondition(control.comboBoxCondition.SelectedItem.ToString());
                ElledorFilterDataType dataType = ElledorFilterHelper.ConvertStringToDataType(control.comboBoxDataType.SelectedItem.ToString());
                var filterValue = dataType == ElledorFilterDataType.DateTime ? control.datePickerValue.CurrentlySelectedDate.ToShortDateString() : control.textBoxValue.Text;
                filters.Add(new ElledorChartCondition(control.colorBoxColor.SelectedBrush.Color, item, dataType, condition, filterValue));
            }
        }

        protected override async void HelpButtonClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_charts_series_conditions.htm");
        }

        private void ButtonAddClick(object sender, RoutedEventArgs e)
        {
            AddLevel(
                Colors.White,
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemArgument"),
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"),
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString"),
                string.Empty);
        }

        private void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            listBoxConditions.Items.RemoveAt(listBoxConditions.SelectedIndex);
            if (listBoxConditions.Items.Count > 0)
                listBoxConditions.SelectedIndex = 0;
        }

        private void ConditionsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            buttonRemove.Visibility = (listBoxConditions.SelectedItem != null).ToVisibility();
        }

        private void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            AddFilters();

            DialogResult = true;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Stimulsoft.Report.Design.RT/Chart/ElledorChartConditionsCollectionWindow.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Nested);

            listBoxConditions = (global::Stimulsoft.Controls.RT.Controls.ElledorListView)this.FindName("listBoxConditions");
            buttonOK = (global::Stimulsoft.Controls.RT.Controls.ElledorWindowNavigationLeftButton)this.FindName("buttonOK");
            buttonCancel = (global::Stimulsoft.Controls.RT.Controls.ElledorWindowNavigationLeftButton)this.FindName("buttonCancel");
            buttonAdd = (global::Stimulsoft.Controls.RT.Controls.ElledorWindowNavigationRightButton)this.FindName("buttonAdd");
            buttonRemove = (global::Stimulsoft.Controls.RT.Controls.ElledorWindowNavigationRightButton)this.FindName("buttonRemove");
        }

        /// <summary>
        /// Connect
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((Selector)target).SelectionChanged += this.ConditionsSelectionChanged;
                    break;

                case 2:
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target).Click += this.ButtonOKClick;
                    break;

                case 3:
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target).Click += this.ButtonCancelClick;
                    break;

                case 4:
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target).Click += this.ButtonAddClick;
                    break;

                case 5:
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target).Click += this.ButtonRemoveClick;
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
