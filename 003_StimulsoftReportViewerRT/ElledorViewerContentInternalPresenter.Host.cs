using System.Linq;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Viewer.RT.Ribbon;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Viewer.RT
{
    /// <summary>
    /// The content of the viewer: the view of the pages with its quick page buttons, the ribbon (in the top app bar)
    /// and the tabs of the reports that drill-downs opened.
    /// </summary>
    internal sealed partial class ElledorViewerContentInternalPresenter
    {
        #region Methods.Interactions
        /// <summary>
        /// Sorts the data band of a sorting interaction by its column: ascending, or descending when it was sorted
        /// ascending by that column; the report must then render again.
        /// </summary>
        /// <returns>Whether the click was handled completely (it never is: the caller renders the report again).</returns>
        internal static bool ProcessInteractionSorting(IElledorInteraction interactionComp, ElledorReport report, ElledorPage page, ElledorComponent comp, ref bool forceRenderReport)
        {
            var interaction = interactionComp.Interaction;
            if (interaction == null || !interaction.SortingEnabled) return false;

            var dataBand = report.GetComponentByName(interaction.GetSortDataBandName()) as ElledorDataBand;
            if (dataBand == null) return false;

            // The columns are names joined by dots, and Sort holds the direction followed by those
            // names. For example, "Name.Age" gives { ASC, Name, Age }, and the next click gives {
            // DESC, Name, Age }.
            var columns = interaction.GetSortColumnsString().Split('.');
            // Descending only when the band is sorted ascending by exactly these columns; any
            // other sort, including a descending one, gives ascending.
            bool isAscending = dataBand.Sort != null && dataBand.Sort.Length == columns.Length + 1 &&
                dataBand.Sort[0] == "ASC" && dataBand.Sort.Skip(1).SequenceEqual(columns);

            dataBand.Sort = new[] { isAscending ? "DESC" : "ASC" }.Concat(columns).ToArray();
            // Tells the caller to render the report again so the new order shows.
            forceRenderReport = true;
            return false;
        }
        #endregion

        #region Constructor
        public ElledorViewerContentInternalPresenter(ElledorViewerControl viewerControl)
        {
            this.viewerControl = viewerControl;
            InitializeComponent();

            #region Ribbon
            this.ribbon2013MainMenu = new ElledorRibbon2013MainMenu(viewerControl, this);
            this.topAppBar = new ElledorAppBar
            {
                Content = this.ribbon2013MainMenu,
                IsSticky = true
            };
            this.topAppBar.Opened += this.TopAppBarOpened;
            this.topAppBar.Closed += this.TopAppBarClosed;
            // Opened at once and sticky, so the ribbon does not close on a light dismiss.
            this.topAppBar.IsOpen = true;
            #endregion

            #region Quick page buttons
            // The quick buttons reuse the ribbon's page handlers, so both move pages the same way.
            this.buttonQuickPagePrevious.Click += this.ribbon2013MainMenu.ButtonPagePreviousClick;
            this.buttonQuickPageNext.Click += this.ribbon2013MainMenu.ButtonPageNextClick;
            #endregion

            #region Tabs of the drill-down reports
            this.TabStripReports = new ElledorComboBox { MinWidth = 200, VerticalAlignment = VerticalAlignment.Center };
            this.TabStripReports.SelectionChanged += this.TabStripReportsSelectionChanged;

            this.buttonCloseReport = new ElledorButton { Content = "\u2715", Margin = new Thickness(4, 0, 0, 0) };
            this.buttonCloseReport.Click += this.ButtonCloseReportClick;

            // Starts collapsed. Column 0 holds the list of reports and column 1 holds the close
            // button.
            this.StackPanelReports = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(10),
                Visibility = Visibility.Collapsed
            };
            this.StackPanelReports.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            this.StackPanelReports.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            this.StackPanelReports.Children.Add(this.TabStripReports);
            Grid.SetColumn(this.buttonCloseReport, 1);
            this.StackPanelReports.Children.Add(this.buttonCloseReport);
            ((Panel)this.Content).Children.Add(this.StackPanelReports);
            #endregion
        }
        #endregion
    }
}
