/*
 * Lets the user drag data columns from the designer's dictionary panel into a list, then on OK
 * fills the given data band with one component per column, optionally wrapping it in a new header
 * band before it and a footer band after it with matching cells. The chosen columns live in one
 * observable collection that the drop handler, the remove button and the band builder all share.
 * On load the window saves the designer's right-panel state and limits the dictionary to the
 * band's business object. On close it clears that limit, restores the panel and re-renders the
 * page and selection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Design.RT.Helpers;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.Visuals;

namespace Stimulsoft.Report.Design.RT.Wizards
{
#region ElledorDataBandPlacementWizardWindow
internal sealed partial class ElledorDataBandPlacementWizardWindow :
    ElledorWindow
{
    #region Fields
    private readonly ElledorDesignerControl designerControl;
    private readonly ElledorDataBand dataBand;
    /// <summary>
    /// Columns picked by the user, in the order they were dropped; that order sets their
    /// left-to-right placement in the band, and GridViewDrop keeps any column from appearing twice.
    /// </summary>
    private readonly ObservableCollection<ElledorDataColumnElement> data;
    /// <summary>
    /// Captured in ThisLoaded and handed back to the designer in ThisClosed, so the window must
    /// load before it closes for the restore to have a state.
    /// </summary>
    private ElledorDesignerRightPanelState lastDesignerPanelState;
    #endregion

    #region Properties
    protected override bool UseDictionaryPanel => true;
    #endregion

    #region Constructor
    public ElledorDataBandPlacementWizardWindow(ElledorDesignerControl designerControl, ElledorDataBand dataBand)
    {
        this.InitializeComponent();
        // Inside the XAML designer the constructor stops here, so the fields stay unset and no
        // load or close handlers are attached.
        if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
            return;

        this.designerControl = designerControl;
        this.dataBand = dataBand;
        this.data = new ObservableCollection<ElledorDataColumnElement>();
        ((Windows.UI.Xaml.Data.CollectionViewSource)this.Resources["cvs1"]).Source = this.data;

        this.HasHelpButton = true;
        this.RightMargin = 500;
        this.Localize();
        this.Loaded += this.ThisLoaded;
        this.Closed += this.ThisClosed;
    }
    #endregion

    #region Support Methods
    private void Localize()
    {
        this.Title = Base.Localization.ElledorLocalization.Get("Components", "ElledorDataBand");

        this.checkBoxHeader.Content = Base.Localization.ElledorLocalization.Get("Components", "ElledorHeaderBand");
        this.checkBoxFooter.Content = Base.Localization.ElledorLocalization.Get("Components", "ElledorFooterBand");

        Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonRemove, Base.Localization.ElledorLocalization.Get("Buttons", "Remove"));
        Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonOK, Base.Localization.ElledorLocalization.GetEx("Buttons", "Ok"));
        Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonCancel, Base.Localization.ElledorLocalization.GetEx("Buttons", "Cancel"));
    }

    protected override async void HelpButtonClick(object sender, RoutedEventArgs e)
    {
        await Stimulsoft.Report.RT.HelpOnline.ElledorHelpProvider.ShowHelpViewerAsync("user-manual/reports_designer_creating_reports_in_designer_overview_label_report_wizard.htm");
    }

    /// <summary>
    /// When converted is true the value is read as hundredths of an inch and turned into the page
    /// unit first; the result is then snapped with AlignToMaxGrid to the page's grid size.
    /// </summary>
    private double AlignToMaxGrid(ElledorPage page, double value, bool converted)
    {
        if (converted)
            value = page.Unit.ConvertFromHInches(value);

        return ElledorAlignValue.AlignToMaxGrid(value, page.GridSize);
    }

    /// <summary>
    /// Same conversion rule as AlignToMaxGrid but snaps with AlignToGrid; callers here pass false
    /// because widths are already in page units.
    /// </summary>
    private double AlignToGrid(ElledorPage page, double value, bool converted)
    {
        if (converted)
            value = page.Unit.ConvertFromHInches(value);

        return ElledorAlignValue.AlignToGrid(value, page.GridSize);
    }

    /// <summary>
    /// Splits the available width evenly across the chosen columns, snapped to the grid, and lets
    /// the last column take whatever is left. With an empty list no cells are placed, though
    /// checked header and footer bands are still inserted.
    /// </summary>
    private void AddBataBand()
    {
        var newName = ElledorNameValidator.CorrectName(this.dataBand.DataSourceName);

        // Available width is the page's column width when the band sits directly on a page,
        // otherwise the width of its container.
        var linkedDataBand = this.dataBand.Parent is ElledorPage ?
            this.dataBand.Page.GetColumnWidth() :
            this.dataBand.Parent.Width;

        ElledorHeaderBand headerBand = null;
        if (this.checkBoxHeader.IsChecked == true)
        {
            headerBand = new ElledorHeaderBand();
            // The prefix is the band's localized name when the report asks for localized names,
            // otherwise the fixed word Header; the result still goes through CreateName against
            // the report.
            var name = this.dataBand.Report.Info.GenerateLocalizedName ? headerBand.LocalizedName + newName : "Header" + newName;
            headerBand.Name = ElledorNameCreation.CreateName(this.dataBand.Report, ElledorNameValidator.CorrectName(name));
            // 30 hundredths of an inch, converted to the page unit and snapped to the grid.
            headerBand.Height = this.AlignToMaxGrid(this.dataBand.Page, 30, true);
            var index = this.dataBand.Parent.Components.IndexOf(this.dataBand);
            // Inserting at the data band's own index pushes the band down one place, so the header
            // ends up directly above it.
            this.dataBand.Parent.Components.Insert(index, headerBand);
        }

        ElledorFooterBand footerBand = null;
        if (this.checkBoxFooter.IsChecked == true)
        {
            footerBand = new ElledorFooterBand();
            var name = this.dataBand.Report.Info.GenerateLocalizedName ? footerBand.LocalizedName + newName : "Footer" + newName;
            footerBand.Name = ElledorNameCreation.CreateName(this.dataBand.Report, ElledorNameValidator.CorrectName(name));
            footerBand.Height = this.AlignToMaxGrid(this.dataBand.Page, 30, true);
            // Read again after any header insert, so index + 1 always lands directly after the
            // data band.
            var index = this.dataBand.Parent.Components.IndexOf(this.dataBand);
            this.dataBand.Parent.Components.Insert(index + 1, footerBand);
        }

        var columnWidth = AlignToGrid(this.dataBand.Page, linkedDataBand / this.data.Count, false);
        if (!(this.dataBand.Parent is ElledorPage))
        {
            columnWidth = AlignToGrid(this.dataBand.Page, linkedDataBand / this.data.Count, false);
        }
        double left = 0;
        int index1 = 1;
        foreach (var dataColumnElement in this.data)
        {
            // The last column gets the remainder rather than the even share: if each of three
            // columns snaps to 3 on a width of 10, the third gets 10 - 6 = 4. A remainder of zero
            // or less falls back to one grid step.
            if (index1 == this.data.Count)
            {
                columnWidth = AlignToGrid(this.dataBand.Page, linkedDataBand - left, false);
                if (columnWidth <= 0)
                    columnWidth = this.dataBand.Page.GridSize;
            }

            #region Header
            if (this.checkBoxHeader.IsChecked == true)
            {
                // Header cell is a bold caption showing the plain column name, as tall as the
                // header band.
                var name = "Header" + dataColumnElement.Column.Name;
                var text = new ElledorText
                {
                    VertAlignment = ElledorVertAlignment.Center,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold),
                    Name = ElledorNameCreation.CreateName(this.dataBand.Report, ElledorNameValidator.CorrectName(name)),
                    Top = 0,
                    Left = left,
                    Width = columnWidth,
                    Height = headerBand.Height,
                    WordWrap = true,
                    Text = dataColumnElement.Column.Name
                };
                headerBand.Components.Add(text);
            }
            #endregion

            // Image and byte-array columns become image components bound through DataColumn, bool
            // columns become check boxes, and every other type becomes a growing, wrapping text
            // cell; all are as tall as the data band.
            switch (dataColumnElement.Column.Type)
            {
                case Type data1 when data1 == typeof(System.Drawing.Image) || data1 == typeof(byte[]):
                {
                    var image = new ElledorImage();
                    var name = "Data" + dataColumnElement.Column.Name;
                    image.Name = ElledorNameCreation.CreateName(this.dataBand.Report, ElledorNameValidator.CorrectName(name));
                    image.Top = 0;
                    image.Left = left;
                    image.Width = columnWidth;
                    image.Height = this.dataBand.Height;
                    image.DataColumn = ElledorDataColumnHelper.GetFullPath(dataColumnElement.Column);
                    image.CanGrow = true;
                    this.dataBand.Components.Add(image);
                    break;
                }
                default:
                {
                    if (dataColumnElement.Column.Type == typeof(bool))
                    {
                        var checkBox = new Report.Components.ElledorCheckBox();
                        var name = "Data" + dataColumnElement.Column.Name;
                        checkBox.Name = ElledorNameCreation.CreateName(this.dataBand.Report, ElledorNameValidator.CorrectName(name));
                        checkBox.Top = 0;
                        checkBox.Left = left;
                        checkBox.Width = columnWidth;
                        checkBox.Height = this.dataBand.Height;
                        // The check state is an expression: the column's full path in braces.
                        checkBox.Checked.Value = "{" + ElledorDataColumnHelper.GetFullPath(dataColumnElement.Column) + "}";
                        this.dataBand.Components.Add(checkBox);
                    }
                    else
                    {
                        var simpleText = new ElledorText
                        {
                            VertAlignment = ElledorVertAlignment.Center
                        };
                        var name = "Data" + dataColumnElement.Column.Name;
                        simpleText.Name = ElledorNameCreation.CreateName(this.dataBand.Report, ElledorNameValidator.CorrectName(name));
                        simpleText.Top = 0;
                        simpleText.Left = left;
                        simpleText.Width = columnWidth;
                        simpleText.Height = this.dataBand.Height;
                        // Same braced full-path expression, so the cell prints the column value
                        // for each row.
                        simpleText.Text = "{" + ElledorDataColumnHelper.GetFullPath(dataColumnElement.Column) + "}";
                        simpleText.CanGrow = true;
                        simpleText.WordWrap = true;
                        this.dataBand.Components.Add(simpleText);
                    }
                    break;
                }
            }

            #region Footer
            if (this.checkBoxFooter.IsChecked == true)
            {
                var name = "Footer" + dataColumnElement.Column.Name;
                // Footer cells get no text and are right-aligned, one under each data column.
                var text = new ElledorText
                {
                    VertAlignment = ElledorVertAlignment.Center,
                    HorAlignment = ElledorTextHorAlignment.Right,
                    Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold),
                    Name = ElledorNameCreation.CreateName(this.dataBand.Report, ElledorNameValidator.CorrectName(name)),
                    Top = 0,
                    Left = left,
                    Width = columnWidth,
                    Height = footerBand.Height,
                    WordWrap = true
                };
                footerBand.Components.Add(text);
            }
            #endregion

            // Advances by the width just used, so the last column's remainder is measured from the
            // running total.
            left += columnWidth;
            index1++;
        }
    }
    #endregion

    #region Handlers
    /// <summary>
    /// Reacts only to drags carrying the DictDragElement payload, which holds an integer index into
    /// the dictionary panel's element list.
    /// </summary>
    private async void GridViewDrop(object sender, DragEventArgs e)
    {
        var dataView = e.Data.GetView();
        if (!dataView.Contains("DictDragElement")) return;

        e.Handled = true;

        var item = await dataView.GetDataAsync("DictDragElement");
        var dictElement = this.designerControl.DictionaryPanelService.elements[(int)item];
        var dataColumnElement = dictElement as ElledorDataColumnElement;
        // Dropped items that are not data columns are ignored.
        if (dataColumnElement == null)
            return;
        // A column already in the list is not added again.
        if (this.data.Any(col => col.Column == dataColumnElement.Column))
            return;
        this.data.Add(new ElledorDataColumnElement(null, dataColumnElement.Column));
        // Selecting the new row fires GridViewSelectionChanged, which enables the remove button.
        this.gridView.SelectedIndex = this.data.Count - 1;
    }

    private void ButtonRemoveClick(object sender, RoutedEventArgs e)
    {
        // Removes the selected row; the button is enabled only while a row is selected.
        this.data.RemoveAt(this.gridView.SelectedIndex);
    }

    private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        this.buttonRemove.IsEnabled = this.gridView.SelectedItem != null;
    }

    private void ButtonOKClick(object sender, RoutedEventArgs e)
    {
        // The band is built before DialogResult is set, so the components already exist when the
        // dialog reports success.
        this.AddBataBand();
        this.DialogResult = true;
    }

    private void ButtonCancelClick(object sender, RoutedEventArgs e)
    {
        this.Close();
    }

    private void ThisLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing first makes the panel setup run only on the first load.
        this.Loaded -= ThisLoaded;
        this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
        this.designerControl.DictionaryPanelService.SpecifiedDataSourceAndBusinessObject = this.dataBand.BusinessObject;
        // Shows the dictionary built from the business object alone, so drops can only offer that
        // source's columns.
        this.designerControl.ShowDictionaryFlowPanel(ElledorDictionaryPanelService.DictBuildType.OnlySpecifiedDataSourceAndBusinessObject, Visibility.Collapsed);
    }

    private void ThisClosed(object sender, EventArgs e)
    {
        // Clears the limit before restoring the saved panel; the page and selection are then
        // redrawn to show any components added on OK.
        this.designerControl.DictionaryPanelService.SpecifiedDataSourceAndBusinessObject = null;
        this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
        ElledorUpdater.RenderPageContent(this.designerControl);
        ElledorUpdater.UpdateSelection(this.designerControl);
    }
    #endregion
}
#endregion
}
