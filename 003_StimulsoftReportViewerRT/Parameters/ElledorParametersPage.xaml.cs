/*
 * Builds and runs a report parameters page. Navigation hands it a report and the viewer control
 * that opened it. CreateParametersPanel creates one input control for each variable that asks the
 * user for a value, choosing the control from the variable's type, and PlaceComponentsOnPanel lays
 * those controls out in numbered columns. On Submit, CheckVariablesAsync copies each control's
 * value back into the report's variables, the report is rendered, and the viewer presenter
 * receives the rendered report before the page navigates back. The controlVariables map, keyed by
 * variable name, is the state shared between building the panel and collecting values, so the
 * panel must be built before Submit can collect anything.
 */
namespace Stimulsoft.Report.Viewer.RT.Parameters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using Windows.ApplicationModel;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Imaging;
    using Windows.UI.Xaml.Navigation;
    using Windows.UI.Xaml.Shapes;
    using Stimulsoft.Base;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Base.RT.Extensions;
    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Report.Dictionary;
    using Stimulsoft.Report.Engine;
    using Stimulsoft.Report.RT.Exceptions;
    using Stimulsoft.Report.Viewer.RT.Parameters.List;
    using Stimulsoft.Report.Viewer.RT.Parameters.Range;
    using Stimulsoft.Report.Viewer.RT.Parameters.Value;

    internal sealed partial class ElledorParametersPage : ElledorPageBase
    {
        #region Fields
        /// <summary>
        /// Header with the page title and back button, inserted as the first child of rootGrid; it
        /// stays null in the designer because the constructor returns early there.
        /// </summary>
        private readonly ElledorPageHeader headerControl;

        private ElledorReport report;
        /// <summary>
        /// Maps variable name to its input control; it is recreated on every panel build and read
        /// by CheckVariablesAsync to collect values.
        /// </summary>
        private Dictionary<string, UserControl> controlVariables;
        /// <summary>
        /// Viewer that navigated here; it supplies the frame for going back and the presenter that
        /// receives the rendered report.
        /// </summary>
        private ElledorViewerControl viewerControl;
        #endregion

        #region Methods.Events
        /// <summary>
        /// The designer check skips the header and localization, since they need runtime resources;
        /// InitializeComponent still runs so the XAML preview works.
        /// </summary>
        public ElledorParametersPage()
        {
            this.InitializeComponent();
            if (DesignMode.DesignModeEnabled)
                return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;

            this.rootGrid.Children.Insert(0, this.headerControl);
            this.Localize();
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Disables the app bar and the parameter area together so no edits or commands reach the
        /// page while it is blocked; UnblockPage re-enables exactly the same two elements.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.appBar.IsEnabled = false;
            this.requestFromUserScrollPanel.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.appBar.IsEnabled = true;
            this.requestFromUserScrollPanel.IsEnabled = true;
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("FormViewer", "Parameters");
            AutomationProperties.SetName(this.buttonReset, ElledorLocalization.GetEx("Wizards", "Reset"));
            AutomationProperties.SetName(this.buttonSubmit, ElledorLocalization.Get("Buttons", "Submit"));
        }

        /// <summary>
        /// e.Parameter must be an object[] holding the report at index 0 and the viewer control at
        /// index 1, otherwise the casts throw. The presenter's parameter dictionary is replaced
        /// with a fresh one before the panel is built, because CreateParametersPanel clears it and
        /// needs a non-null instance.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            object[] parameters = (object[])e.Parameter;
            this.report = (ElledorReport)parameters[0];
            this.viewerControl = (ElledorViewerControl)parameters[1];

            this.viewerControl.viewerPresenter.ParametersDataColumnsVariables = new Dictionary<string, object>();

            this.CreateParametersPanel();
        }

        protected override void GoBack()
        {
            this.viewerControl.rootFrame.GoBack();
        }

        /// <summary>
        /// Chooses the text shown for a variable: the alias when it is set and differs from the
        /// name, otherwise the name. For example, name "Year" with alias "Report year" at index 2
        /// gives "2. Report year", and an empty alias gives "2. Year".
        /// </summary>
        private static TextBlock GetNameVariable(ElledorVariable variable, int index)
        {
            string alias;

            if (variable.Name == variable.Alias)
                alias = variable.Name;
            else
                alias = !string.IsNullOrEmpty(variable.Alias) ? variable.Alias : variable.Name;

            var result = new TextBlock
            {
                Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"],
                Margin = new Thickness(0, 0, 10, 0),
                Text = index + ". " + alias
            };

            return result;
        }

        /// <summary>
        /// Rebuilds the whole panel from scratch, so it serves both the first display and Reset.
        /// The old content and the presenter's parameter dictionary are cleared first, so no
        /// control from an earlier build survives.
        /// </summary>
        private void CreateParametersPanel()
        {
            this.controlVariables = new Dictionary<string, UserControl>();
            this.requestFromUserScrollPanel.Content = null;
            this.viewerControl.viewerPresenter.ParametersDataColumnsVariables.Clear();

            // The variable items are filled only while the dictionary is connected, and it is
            // disconnected again right after.
            this.report.Dictionary.Connect();
            ElledorVariableHelper.FillItemsOfVariables(this.report);
            this.report.Dictionary.Disconnect();

            var controls = new Dictionary<ElledorVariable, UserControl>();
            var columnDataVariables = new List<ElledorVariable>();

            foreach (ElledorVariable variable in this.report.Dictionary.Variables)
            {
                // Only variables that request a user value get a control; object and byte[]
                // variables are skipped because no control case below handles them.
                if (!variable.RequestFromUser ||
                    variable.Type == typeof(object) ||
                    variable.Type == typeof(byte[])) continue;

                UserControl control = null;

                // Range variables are recognized by their direct base type. A range type that none
                // of the branches below matches leaves control null, and the variable is then
                // dropped.
                if (variable.Type.GetTypeInfo().BaseType == typeof(Stimulsoft.Report.Range))
                {
                    if (variable.Type == typeof(DateTimeRange))
                        control = new ElledorRangeDateTimeItemControl(this.viewerControl, variable);

                    else if (variable.Type == typeof(TimeSpanRange))
                        control = new ElledorRangeTimeSpanItemControl(this.viewerControl, variable);

                    else if (variable.Type == typeof(CharRange))
                        control = new ElledorRangeCharItemControl(this.viewerControl, variable);

                    else if (variable.Type == typeof(FloatRange) || 
                        variable.Type == typeof(DoubleRange) ||
                        variable.Type == typeof(DecimalRange))
                        control = new ElledorRangeDoubleItemControl(this.viewerControl, variable);

                    else if (variable.Type == typeof(GuidRange))
                        control = new ElledorRangeGuidItemControl(this.viewerControl, variable);

                    else if (variable.Type == typeof(StringRange))
                        control = new ElledorRangeStringItemControl(this.viewerControl, variable);

                    else if (variable.Type == typeof(ByteRange) ||
                        variable.Type == typeof(ShortRange) ||
                        variable.Type == typeof(IntRange) ||
                        variable.Type == typeof(LongRange))
                        control = new ElledorRangeLongItemControl(this.viewerControl, variable);
                }
                else
                {
                    // The type must be initialized even though only a matched list assigns it; the
                    // DateTimeList default is never used, because isList turns false when nothing
                    // matches.
                    var isList = true;

                    var type = ElledorListType.DateTimeList;

                    if (variable.Type == typeof(DateTimeList))
                        type = ElledorListType.DateTimeList;

                    else if (variable.Type == typeof(TimeSpanList))
                        type = ElledorListType.TimeSpanList;

                    else if (variable.Type == typeof(CharList))
                        type = ElledorListType.CharList;

                    else if (variable.Type == typeof(ByteList))
                        type = ElledorListType.ByteList;

                    else if (variable.Type == typeof(FloatList))
                        type = ElledorListType.FloatList;

                    else if (variable.Type == typeof(DoubleList))
                        type = ElledorListType.DoubleList;

                    else if (variable.Type == typeof(DecimalList))
                        type = ElledorListType.DecimalList;

                    else if (variable.Type == typeof(GuidList))
                        type = ElledorListType.GuidList;

                    else if (variable.Type == typeof(StringList))
                        type = ElledorListType.StringList;

                    else if (variable.Type == typeof(ShortList))
                        type = ElledorListType.ShortList;

                    else if (variable.Type == typeof(IntList))
                        type = ElledorListType.IntList;

                    else if (variable.Type == typeof(LongList))
                        type = ElledorListType.LongList;

                    else if (variable.Type == typeof(BoolList))
                        type = ElledorListType.BoolList;

                    else
                        isList = false;

                    // Every list type shares one control, which is told the element kind through
                    // the type value.
                    if (isList)
                        control = new ElledorListButtonXControl(type, variable);

                    else
                    {
                        // Nullable and non-nullable forms share a control. Any value type not
                        // matched here, such as int, long, short or byte, falls through to the
                        // long control at the end.
                        if (variable.Type == typeof(bool) ||
                            variable.Type == typeof(bool?))
                            control = new ElledorValueBoolItemControl(this.viewerControl, variable);

                        else if (variable.Type == typeof(char) ||
                            variable.Type == typeof(char?))
                            control = new ElledorValueCharItemControl(this.viewerControl, variable);

                        else if (variable.Type == typeof(TimeSpan) ||
                            variable.Type == typeof(TimeSpan?))
                            control = new ElledorValueTimeSpanItemControl(this.viewerControl, variable);

                        else if (variable.Type == typeof(DateTime) ||
                            variable.Type == typeof(DateTime?))
                            control = new ElledorValueDateTimeItemControl(this.viewerControl, variable);

                        else if (variable.Type == typeof(float) ||
                            variable.Type == typeof(double) ||
                            variable.Type == typeof(decimal) ||
                            variable.Type == typeof(float?) ||
                            variable.Type == typeof(double?) ||
                            variable.Type == typeof(decimal?))
                            control = new ElledorValueDoubleItemControl(this.viewerControl, variable);

                        else if (variable.Type == typeof(Guid) ||
                            variable.Type == typeof(Guid?))
                            control = new ElledorValueGuidItemControl(this.viewerControl, variable);

                        else if (variable.Type == typeof(System.Drawing.Image) ||
                            variable.Type == typeof(System.Drawing.Bitmap) ||
                            variable.Type == typeof(WriteableBitmap))
                            control = new ElledorValueImageItemControl(variable);

                        else if (variable.Type == typeof(string))
                            control = new ElledorValueStringItemControl(this.viewerControl, variable);

                        else
                            control = new ElledorValueLongItemControl(this.viewerControl, variable);
                    }
                }

                // Reached only by an unmatched range type, because every non-range path assigns a
                // control.
                if (control == null) continue;

                controls.Add(variable, control);
                columnDataVariables.Add(variable);
                // Dictionary.Add throws if two requested variables share a name, so names must be
                // unique among them.
                this.controlVariables.Add(variable.Name, control);
            }

            this.requestFromUserScrollPanel.Content = this.PlaceComponentsOnPanel(controls);
        }

        /// <summary>
        /// Pulls each control's current value into the report in the order of controlVariables. The
        /// control is read through the interface matching its kind: range, list button or single
        /// value. When no cast matches, value stays null, and that null is still passed on to
        /// SetNewVariableValueAsync.
        /// </summary>
        private async Task CheckVariablesAsync()
        {
            foreach (var variableName in this.controlVariables.Keys)
            {
                // A variable that is no longer in the report's dictionary is skipped instead of
                // failing the whole submit.
                var variable = this.report.Dictionary.Variables[variableName];
                if (variable == null) continue;

                object value = null;

                if (variable.Type.GetTypeInfo().BaseType == typeof(Stimulsoft.Report.Range))
                {
                    var control = this.controlVariables[variableName] as IElledorRangeItemControl;
                    if (control != null)
                    {
                        value = control.Value;
                        variable.ValueObject = value;
                        this.report[variableName] = value;
                    }
                }
                else
                {
                    var control = this.controlVariables[variableName] as ElledorListButtonXControl;
                    if (control != null)
                    {
                        value = control.GetResult();
                        variable.ValueObject = value;
                        this.report[variableName] = value;
                    }
                    else
                    {
                        var controlValue = this.controlVariables[variableName] as IElledorValueItemControl;
                        if (controlValue != null)
                        {
                            value = controlValue.Value;
                            variable.ValueObject = value;
                            this.report[variableName] = value;
                        }
                    }
                }

                await this.SetNewVariableValueAsync(variable, variableName, value);
            }
        }

        /// <summary>
        /// A WriteableBitmap value is stored as the string produced by ElledorImageConverter,
        /// replacing the bitmap assigned just before. Any other value is written unchanged to both
        /// the variable and the report.
        /// </summary>
        private async Task SetNewVariableValueAsync(ElledorVariable variable, string name, object value)
        {
            var image = value as WriteableBitmap;
            if (image != null)
            {
                var imageString = await ElledorImageConverter.ImageToStringAsync(image);
                variable.ValueObject = imageString;
                this.report[name] = imageString;
            }
            else
            {
                variable.ValueObject = value;
                this.report[name] = value;
            }
        }

        /// <summary>
        /// Stacks single-value items in shared two-column grids (label, input), while each list
        /// item gets a column of its own. A 40px column with a one-pixel vertical rule separates
        /// consecutive columns. Row 0 of mainGrid (45px) holds "Column N" headers, and row 1 holds
        /// the content.
        /// </summary>
        private Grid PlaceComponentsOnPanel(Dictionary<ElledorVariable, UserControl> controls)
        {
            var mainGrid = new Grid();
            mainGrid.Margin = new Thickness(10, 0, 4, 0);

            mainGrid.RowDefinitions.AddToGrid(45, GridUnitType.Pixel);
            mainGrid.RowDefinitions.Add(new RowDefinition());

            // Index of the last mainGrid column added; it starts at -1 so the first increment
            // gives column 0.
            var columnIndex = -1;
            var rowIndex = 0;
            // Trace for the order value, value, list, value: both values share Column 1 in rows 0
            // and 1; the list adds separator column 1 and content column 2 (Column 2); the last
            // value adds separator column 3 and content column 4 (Column 3).
            var currentColumnIndex = 1;
            var indexControl = 0;

            Grid columnGrid = null;
            foreach (ElledorVariable key in controls.Keys)
            {
                var control = controls[key];
                // Labels are numbered from 1 in dictionary iteration order, across all columns.
                var label = GetNameVariable(key, ++indexControl);
                if (control is ElledorListButtonXControl)
                {
                    // A separator is added only when a column already exists, so the first column
                    // has no rule to its left.
                    if (mainGrid.ColumnDefinitions.Count > 0)
                    {
                        mainGrid.ColumnDefinitions.AddToGrid(40, GridUnitType.Pixel);
                        columnIndex++;
                        var borderControl = new Rectangle
                        {
                            HorizontalAlignment = HorizontalAlignment.Center,
                            Width = 1,
                            Margin = new Thickness(0, 0, 0, 20),
                            Fill = (Brush)Application.Current.Resources["office15GlobalBorderBrush"]
                        };
                        // Spanning both rows makes the rule run past the header row down through
                        // the content.
                        borderControl.SetValue(Grid.RowSpanProperty, 2);
                        mainGrid.Children.AddToGrid(borderControl, 0, columnIndex);
                    }

                    mainGrid.ColumnDefinitions.AddToGrid(1, GridUnitType.Auto);
                    columnIndex++;

                    columnGrid = new Grid();
                    columnGrid.RowDefinitions.AddToGrid(25, GridUnitType.Pixel);
                    columnGrid.RowDefinitions.Add(new RowDefinition());

                    // Inside a list column the label sits in the fixed 25px row 0 and the list
                    // control fills row 1.
                    columnGrid.Children.Add(label);
                    columnGrid.Children.AddToGrid(control, 1, 0);

                    mainGrid.Children.AddToGrid(columnGrid, 1, columnIndex);

                    var textBlock = new TextBlock
                    {
                        Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"],
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        Text = string.Format("{0} {1}", ElledorLocalization.Get("PropertyMain", "Column"), currentColumnIndex++)
                    };

                    mainGrid.Children.AddToGrid(textBlock, 0, columnIndex);
                    // Resetting columnGrid forces the next single-value item to open a new column
                    // instead of appending below the list.
                    columnGrid = null;
                }
                else
                {
                    // A new value column is opened only after a list item or at the start;
                    // otherwise consecutive value items keep stacking rows in the current
                    // columnGrid.
                    if (columnGrid == null)
                    {
                        columnGrid = new Grid();
                        columnGrid.ColumnDefinitions.AddToGrid(1, GridUnitType.Auto);
                        columnGrid.ColumnDefinitions.AddToGrid(1, GridUnitType.Auto);

                        if (mainGrid.ColumnDefinitions.Count > 0)
                        {
                            mainGrid.ColumnDefinitions.AddToGrid(40, GridUnitType.Pixel);
                            columnIndex++;

                            var borderControl = new Rectangle
                            {
                                HorizontalAlignment = HorizontalAlignment.Center,
                                Width = 1,
                                Margin = new Thickness(0, 0, 0, 20),
                                Fill = (Brush)Application.Current.Resources["office15GlobalBorderBrush"]
                            };

                            borderControl.SetValue(Grid.RowSpanProperty, 2);
                            mainGrid.Children.AddToGrid(borderControl, 0, columnIndex);
                        }

                        mainGrid.ColumnDefinitions.AddToGrid(1, GridUnitType.Auto);
                        columnIndex++;

                        mainGrid.Children.AddToGrid(columnGrid, 1, columnIndex);
                        
                        var textBlock = new TextBlock
                        {
                            Style = (Style)Application.Current.Resources["ElledorGlobalLabelStyle"],
                            VerticalAlignment = VerticalAlignment.Center,
                            HorizontalAlignment = HorizontalAlignment.Center,
                            Text = string.Format("{0} {1}", ElledorLocalization.Get("PropertyMain", "Column"), currentColumnIndex++)
                        };

                        mainGrid.Children.AddToGrid(textBlock, 0, columnIndex);
                        // Row numbering restarts for each new value column.
                        rowIndex = 0;
                    }

                    // Each value item adds one auto-sized row, so the label and its control share
                    // a row index.
                    columnGrid.RowDefinitions.AddToGrid(1, GridUnitType.Auto);

                    columnGrid.Children.AddToGrid(label, rowIndex, 0);
                    columnGrid.Children.AddToGrid(control, rowIndex, 1);

                    rowIndex++;
                }
            }

            // Draws a horizontal rule across every column at the bottom of the header row,
            // underlining the "Column N" headers; it is skipped when there are no controls at all.
            if (mainGrid.ColumnDefinitions.Count > 0)
            {
                var columnBorderControl = new Rectangle
                {
                    VerticalAlignment = VerticalAlignment.Bottom,
                    Margin = new Thickness(0, 0, 0, 5),
                    Height = 1,
                    Fill = (Brush)Application.Current.Resources["office15GlobalBorderBrush"]
                };
                // The span is read after the loop, so it covers separator columns as well.
                columnBorderControl.SetValue(Grid.ColumnSpanProperty, mainGrid.ColumnDefinitions.Count);
                mainGrid.Children.Add(columnBorderControl);
            }

            return mainGrid;
        }

        /// <summary>
        /// Disables the parameter area while the indicator shows, so the values cannot change
        /// during collection and rendering.
        /// </summary>
        private void ShowProgressBar()
        {
            this.requestFromUserScrollPanel.IsEnabled = false;
            this.loadingControl.IsActive = true;
            this.loadingControl.Visibility = Visibility.Visible;
        }

        private void HideProgressBar()
        {
            this.requestFromUserScrollPanel.IsEnabled = true;
            this.loadingControl.IsActive = false;
            this.loadingControl.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Handlers
        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        /// <summary>
        /// Collects the values and renders the report, then hands the report to the viewer and goes
        /// back. A null report, meaning no navigation has delivered one, makes the click do
        /// nothing.
        /// </summary>
        private async void ButtonSubmitClick(object sender, RoutedEventArgs e)
        {
            if (this.report == null) return;
            
            this.ShowProgressBar();
            // The short await returns control to the UI before the heavier work starts, giving the
            // loading indicator a chance to be drawn.
            await Task.Delay(20);

            try
            {
                await this.CheckVariablesAsync();

                await this.report.RenderAsync();
            }
            catch (Exception ex)
            {
                this.HideProgressBar();
                ElledorExceptionProvider.Show(ex);
                return;
            }

            // The presenter is updated only after a successful render, and the page-count display
            // is refreshed afterwards so it matches the new report.
            this.viewerControl.viewerPresenter.SetNewReport(this.report);
            this.viewerControl.viewerPresenter.ribbon2013MainMenu.RefreshPageNofM();
            this.HideProgressBar();
            this.GoBack();
        }

        /// <summary>
        /// Discards the current controls and their unsubmitted edits by rebuilding the panel from
        /// the report's variables.
        /// </summary>
        private void ButtonResetClick(object sender, RoutedEventArgs e)
        {
            this.CreateParametersPanel();
        }
        #endregion
    }
}
