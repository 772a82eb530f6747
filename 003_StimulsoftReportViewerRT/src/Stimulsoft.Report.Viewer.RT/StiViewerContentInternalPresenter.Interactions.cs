using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Engine;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.Viewer.RT.Ribbon;
using Stimulsoft.Report.Viewer.RT.Viewer;
using Stimulsoft.Report.Viewer.RT.Viewer.Visuals;

namespace Stimulsoft.Report.Viewer.RT
{
    internal partial class StiViewerContentInternalPresenter
    {
        private async void ProcessHyperlinkString(string hyperlink)
        {
            if (hyperlink.Length >= 2)
            {
                if (hyperlink.Length > 2 && hyperlink.Substring(0, 2) == "##")
                {
                    var comp = FindComponentByTag(hyperlink.Substring(2, hyperlink.Length - 2));
                    if (comp != null)
                    {
                        ShowBookmark(comp);
                        InteractionSelectedCurrentPrintPage = InteractionSelectedCurrentPrintPageNone;
                    }
                }

                else if (hyperlink.Length > 1 && hyperlink.Substring(0, 1) == "#")
                {
                    var comp = FindComponentByBookmark(hyperlink.Substring(1, hyperlink.Length - 1));
                    if (comp != null)
                    {
                        ShowBookmark(comp);
                        InteractionSelectedCurrentPrintPage = InteractionSelectedCurrentPrintPageNone;
                    }
                }

                else if (hyperlink.Length > 0)
                {
                    try
                    {
                        InteractionSelectedCurrentPrintPage = InteractionSelectedCurrentPrintPageNone;

                        Uri result;
                        if (Uri.TryCreate(hyperlink, UriKind.RelativeOrAbsolute, out result))
                            await Windows.System.Launcher.LaunchUriAsync(result);
                    }
                    catch(Exception ex)
                    {
                        StiExceptionProvider.Show(ex);
                    }
                }
            }
        }

        private static bool ProcessInteractionCollapsing(IStiInteraction interactionComp, StiReport report, StiPage page, StiComponent comp, ref bool forceRenderReport)
        {
            var bandInteraction = interactionComp.Interaction as StiBandInteraction;
            if (bandInteraction != null && bandInteraction.CollapsingEnabled)
            {
                var index = 0;
                var container = comp as StiContainer;
                if (container != null)
                    index = container.CollapsingIndex;

                if (report.InteractionCollapsingStates == null)
                    report.InteractionCollapsingStates = new StiHashtable();

                var names = report.InteractionCollapsingStates[comp.Name] as StiHashtable;
                if (names == null)
                {
                    names = new StiHashtable();
                    report.InteractionCollapsingStates[comp.Name] = names;
                }

                names[index] = !StiDataBandV2Builder.IsCollapsed(comp as StiContainer, false);
                forceRenderReport = true;
            }

            return false;
        }

        private async Task ProcessDrillDownAsync(StiComponent comp, StiInteraction interaction, StiSeriesInteractionData seriesInteraction, StiPage page)
        {
            #region Add main report to tab
            if (this.TabStripReports.Items.Count == 0)
            {
                ComboBoxItem comboBox1 = new StiComboBoxItem()
                {
                    Content = string.IsNullOrEmpty(this.viewerControl.actualReport.ReportAlias) ? this.viewerControl.actualReport.ReportName : this.viewerControl.actualReport.ReportAlias
                };

                if (InteractionMainReport == null)
                    InteractionMainReport = this.viewerControl.actualReport;

                InteractionReports.Add(this.viewerControl.actualReport);
                this.TabStripReports.Items.Add(comboBox1);
            }
            #endregion

            if (interaction != null && interaction.DrillDownPageGuid != null && interaction.DrillDownPage == null)
                return;

            await ProcessDrillDownPageAsync(comp, interaction, seriesInteraction);

            StackPanelReports.Visibility = Visibility.Visible;
        }

        private async Task ProcessDrillDownPageAsync(StiComponent comp, StiInteraction interaction, StiSeriesInteractionData seriesInteraction)
        {
            StiReport newReport = null;
            StiReport templateReport = InteractionMainReport;

            StiPage page = null;
            if (interaction != null) page = interaction.DrillDownPage;
            if (seriesInteraction != null && seriesInteraction.Series != null && seriesInteraction.Series.Interaction != null) page = ((StiSeriesInteraction)seriesInteraction.Series.Interaction).DrillDownPage;

            if (page == null)
            {
                foreach (StiPage pg in templateReport.Pages)
                {
                    if ((interaction != null && interaction.DrillDownPageGuid == pg.Guid) ||
                        (seriesInteraction != null && ((StiSeries)seriesInteraction.Series).DrillDownPageGuid == pg.Guid))
                    {
                        page = pg;
                        break;
                    }
                }

                if (page == null && InteractionMainReport != null)
                {
                    foreach (StiPage pg in InteractionMainReport.Pages)
                    {
                        if ((interaction != null && interaction.DrillDownPageGuid == pg.Guid) ||
                            (seriesInteraction != null && ((StiSeries)seriesInteraction.Series).DrillDownPageGuid == pg.Guid))
                        {
                            page = pg;
                            templateReport = InteractionMainReport;
                            break;
                        }
                    }
                }
            }

            if (page != null)
            {
                if (this.viewerControl.actualReport.NeedsCompiling)
                {
                    object clone = await this.viewerControl.actualReport.CloneAsync();
                    newReport = clone as StiReport;
                }

                else if (!this.viewerControl.actualReport.NeedsCompiling)
                {
                    if (this.viewerControl.actualReport.CalculationMode == StiCalculationMode.Interpretation)
                    {
                        using (var stream = new System.IO.MemoryStream())
                        {
                            await this.viewerControl.actualReport.SaveAsync(stream);
                            stream.Seek(0, System.IO.SeekOrigin.Begin);

                            newReport = new StiReport();
                            await newReport.LoadAsync(stream);
                        }
                    }

                    else
                    {
                        object clone = await this.viewerControl.actualReport.CloneAsync();
                        newReport = clone as StiReport;
                    }
                }

                newReport.RegBusinessObject(this.viewerControl.actualReport.BusinessObjectsStore);

                foreach (StiPage pg in newReport.Pages)
                {
                    if (pg.Name == page.Name)
                    {
                        pg.Enabled = true;
                        pg.Skip = false;
                    }
                    else pg.Enabled = false;
                }
                StiComponentsCollection comps = newReport.GetComponents();
                foreach (StiComponent childComp in comps)
                {
                    #region StiInteraction
                    if (childComp.Interaction != null && childComp.Interaction.DrillDownEnabled && childComp.Interaction.DrillDownPageGuid == page.Guid)
                        childComp.Interaction.DrillDownPage = null;
                    #endregion

                    #region StiSeriesInteraction
                    if (childComp is StiChart)
                    {
                        StiChart chart = childComp as StiChart;
                        foreach (IStiSeries series in chart.Series)
                        {
                            if (series.Interaction != null && ((StiSeriesInteraction)series.Interaction).DrillDownEnabled && ((StiSeriesInteraction)series.Interaction).DrillDownPageGuid == page.Guid)
                                ((StiSeriesInteraction)series.Interaction).DrillDownPage = null;
                        }
                    }
                    #endregion
                }

                FillDrillDownParameters(comp, newReport, seriesInteraction);

                try
                {
                    newReport.IsInteractionRendering = true;
                    await newReport.RenderAsync();
                }
                finally
                {
                    newReport.IsInteractionRendering = false;
                }

                //Update ReportAlias and ReportDescription
                if (templateReport.ReportAlias == newReport.ReportAlias)
                    newReport.ReportAlias = string.IsNullOrEmpty(page.Alias)? page.Name : page.Alias;

                if (templateReport.ReportDescription == newReport.ReportDescription)
                    newReport.ReportDescription = newReport.ReportAlias;
            }

            AddReportToTabs(newReport, comp);

            this.TabStripReports.SelectedIndex = this.TabStripReports.Items.Count - 1;

            this.scrollViewer.ScrollToHorizontalOffset(0);
            this.scrollViewer.ScrollToVerticalOffset(0);
        }

        private void FillDrillDownParameters(StiComponent comp, StiReport report, StiSeriesInteractionData seriesInteractionData)
        {
            if (comp.DrillDownParameters != null && comp.DrillDownParameters.Count > 0)
            {
                foreach (KeyValuePair<string, object> k in comp.DrillDownParameters)
                {
                    report[k.Key] = k.Value;
                }
            }

            if (seriesInteractionData != null)
            {
                var info1 = seriesInteractionData.Series != null ? seriesInteractionData.Series.CoreTitle : null;
                var info2 = seriesInteractionData.Argument != null ? seriesInteractionData.Argument.ToString() : null;
                if (string.IsNullOrEmpty(info2)) info2 = seriesInteractionData.Value.ToString();

                string reportAlias;
                if (!string.IsNullOrEmpty(info1) && !string.IsNullOrEmpty(info2)) reportAlias = string.Format("{0} - {1}", info1, info2);
                else if (!string.IsNullOrEmpty(info2)) reportAlias = info2;
                else reportAlias = info1;

                report["Series"] = seriesInteractionData.Series;
                report["SeriesIndex"] = seriesInteractionData.Series.Chart.Series.IndexOf(seriesInteractionData.Series);
                report["SeriesIsElements"] = seriesInteractionData.IsElements;
                if (seriesInteractionData.IsElements)
                {
                    report["SeriesArgument"] = seriesInteractionData.Argument;
                    report["SeriesValue"] = seriesInteractionData.Value;
                    report["SeriesPointIndex"] = seriesInteractionData.PointIndex;
                    report["SeriesTag"] = seriesInteractionData.Tag;
                    report["SeriesHyperlink"] = seriesInteractionData.Hyperlink;
                    report["SeriesTooltip"] = seriesInteractionData.Tooltip;
                }

                report["ReportAlias"] = reportAlias;
            }
        }

        internal void RefreshInteractions(StiReport rpt = null)
        {
            var report = rpt;
            if (report == null)
            {
                if (this.viewerControl.Report == null || this.viewerControl.Report.RenderedPages.CacheMode) return;
                report = this.viewerControl.Report;
            }

            var datasList = new List<StiDataBand>();
            var comps = report.GetComponents();
            foreach (StiComponent comp in comps)
            {
                var dataBand = comp as StiDataBand;
                if (dataBand != null && dataBand.Sort != null && dataBand.Sort.Length > 0)
                {
                    datasList.Add(dataBand);
                }
            }

            var listOfInteractions = GetListOfInteractions(report);
            foreach (var dataBand in datasList)
            {
                var listForDataBand = new List<StiInteraction>();
                var listOfInteractionForDataBandInitial = listOfInteractions[dataBand.Name] as List<StiInteraction>;
                if (listOfInteractionForDataBandInitial == null)
                    continue;

                foreach (StiInteraction io in listOfInteractionForDataBandInitial)
                {
                    io.SortingIndex = 0;
                    io.SortingDirection = StiInteractionSortDirection.None;
                }

                var sortingIndex = 1;
                var sortingColumnsString = string.Empty;
                var sortingIsnextASC = true;

                for (var indexSortString = 0; indexSortString < dataBand.Sort.Length; indexSortString++)
                {
                    var s = dataBand.Sort[indexSortString];
                    if (s != "ASC" && s != "DESC")
                    {
                        if (sortingColumnsString.Length == 0) sortingColumnsString = s;
                        else sortingColumnsString = sortingColumnsString + "." + s;
                    }

                    if (s == "ASC" || s == "DESC" || indexSortString == dataBand.Sort.Length - 1)
                    {
                        if (sortingColumnsString.Length > 0)
                        {
                            foreach (StiInteraction io in listOfInteractionForDataBandInitial)
                            {
                                if (io.GetSortColumnsString() != sortingColumnsString) continue;

                                if (sortingIsnextASC) io.SortingDirection = StiInteractionSortDirection.Ascending;
                                else io.SortingDirection = StiInteractionSortDirection.Descending;
                                io.SortingIndex = sortingIndex;

                                listOfInteractionForDataBandInitial.Remove(io);
                                listForDataBand.Add(io);
                                break;
                            }

                            sortingColumnsString = string.Empty;
                            sortingIndex++;

                            if (listOfInteractionForDataBandInitial.Count == 0)
                            {
                                break;
                            }
                        }

                        sortingIsnextASC = s == "ASC";
                    }
                }

                if (listForDataBand.Count == 1)
                {
                    listForDataBand[0].SortingIndex = 0;
                }
            }
        }

        private static StiHashtable GetListOfInteractions(StiReport templateReport)
        {
            var listOfInteractions = new StiHashtable();
            foreach (StiPage page in templateReport.RenderedPages)
            {
                var comps = page.GetComponents();
                foreach (StiComponent comp in comps)
                {
                    var interactionComp = comp as IStiInteraction;
                    if (interactionComp == null) continue;

                    var interaction = interactionComp.Interaction;
                    if (interaction == null || !interaction.SortingEnabled) continue;

                    var dataBandName = interaction.GetSortDataBandName();
                    var interactionList = listOfInteractions[dataBandName] as List<StiInteraction>;
                    if (interactionList == null)
                    {
                        interactionList = new List<StiInteraction>();
                        listOfInteractions[dataBandName] = interactionList;
                    }

                    interactionList.Add(interaction);
                }
            }

            return listOfInteractions;
        }

        private void InteractionFindSelectedContainer(string name, int index, int pageIndex)
        {
            StiContainer containerForSelection = null;

            var page = this.viewerControl.actualReport.RenderedPages[pageIndex];
            var comps = page.GetComponents();
            foreach (StiComponent comp in comps)
            {
                if (comp.Name != name || comp is StiContainer == false || ((StiContainer)comp).CollapsingIndex != index) continue;
                containerForSelection = comp as StiContainer;
                break;
            }

            if (containerForSelection == null)
            {
                foreach (StiPage pg in this.viewerControl.actualReport.RenderedPages)
                {
                    var cmps = pg.GetComponents();
                    foreach (StiComponent cmp in cmps)
                    {
                        if (cmp.Name != name || cmp is StiContainer == false || ((StiContainer)cmp).CollapsingIndex != index) continue;
                        containerForSelection = cmp as StiContainer;
                        break;
                    }
                }
            }

            if (containerForSelection == null) return;

            this.InteractionSetSelectedStyle(containerForSelection);
            this.SetInteractionComponentSelected(containerForSelection);
            this.InvalidateVisualComponent(containerForSelection);
        }

        private void InteractionSetSelectedStyle(StiContainer container)
        {
            InteractionStoreComponentStyle(container);

            var selectedStyle = this.viewerControl.Report.Styles["InteractionSelectedStyle"];
            if (selectedStyle == null) selectedStyle = StiOptions.Viewer.InteractionSelectedStyle;
            selectedStyle.SetStyleToComponent(container);
        }

        private void SetInteractionComponentSelected(StiContainer container)
        {
            if (InteractionStoredInteractionComponentSelected == null) InteractionStoredInteractionComponentSelected = new StiHashtable();
            var lastComp = InteractionStoredInteractionComponentSelected[container.Name] as StiContainer;
            if (lastComp != null && lastComp != container)
            {
                InteractionRestoreComponentStyle(lastComp);
                this.InvalidateVisualComponent(lastComp);
            }

            InteractionStoredInteractionComponentSelected[container.Name] = container;
        }

        private static void InteractionStoreComponentStyle(StiContainer container)
        {
            if (InteractionStoredInteractionComponentStyles == null) InteractionStoredInteractionComponentStyles = new StiHashtable();
            if (InteractionStoredInteractionComponentStyles[container] != null) return;

            var style = new StiStyle();
            style.GetStyleFromComponent(container, (StiStyleElements)(StiStyleElements.All - StiStyleElements.TextOptions));
            InteractionStoredInteractionComponentStyles[container] = style;
        }

        private static void InteractionRestoreComponentStyle(StiContainer container)
        {
            if (InteractionStoredInteractionComponentStyles != null && InteractionStoredInteractionComponentStyles[container] is StiStyle)
                ((StiStyle)InteractionStoredInteractionComponentStyles[container]).SetStyleToComponent(container);
        }

        private void InteractionSetMouseOverStyle(StiContainer container)
        {
            InteractionStoreComponentStyle(container);

            var selectedStyle = this.viewerControl.actualReport.Styles["InteractionMouseOverStyle"];
            if (selectedStyle == null) selectedStyle = StiOptions.Viewer.InteractionMouseOverStyle;
            selectedStyle.SetStyleToComponent(container);
        }

        private void InteractionSetMouseOverSelectedStyle(StiContainer container)
        {
            InteractionStoreComponentStyle(container);

            var selectedStyle = this.viewerControl.actualReport.Styles["InteractionMouseOverSelectedStyle"];
            if (selectedStyle == null) selectedStyle = StiOptions.Viewer.InteractionMouseOverSelectedStyle;
            selectedStyle.SetStyleToComponent(container);
        }

        private bool IsInteractionSelectedContainer(StiContainer container)
        {
            return InteractionStoredInteractionComponentSelected != null &&
                InteractionStoredInteractionComponentSelected[container.Name] == container;
        }

        private void AddDataBandSelectedLine(StiContainer container)
        {
            if (InteractionDatabandSelectedLineTable == null) InteractionDatabandSelectedLineTable = new StiHashtable();

            if (InteractionDatabandSelectedLineTable.ContainsKey(container.Name))
            {
                InteractionDatabandSelectedLineTable[container.Name] = container.CollapsingIndex + 1;
            }
            else InteractionDatabandSelectedLineTable.Add(container.Name, container.CollapsingIndex + 1);
        }

        private async void InvokeClickComponentInteraction(StiComponent comp)
        {
            StiContainer container = comp as StiContainer;
            if (container != null && container.Interaction is StiBandInteraction && ((StiBandInteraction)container.Interaction).SelectionEnabled)
            {
                InteractionSetSelectedStyle(container);
                SetInteractionComponentSelected(container);
                InvalidateVisualComponent(container);

                var interactionStoredInteractionComponentSelectedNames = new StiHashtable();
                var interactionStoredInteractionComponentSelectedCollapsingIndex = new StiHashtable();
                if (InteractionStoredInteractionComponentSelected != null)
                {
                    foreach (StiContainer cont in InteractionStoredInteractionComponentSelected.Values)
                    {
                        interactionStoredInteractionComponentSelectedNames[cont.Name] = this.viewerControl.actualReport.RenderedPages.IndexOf(cont.Page);
                        interactionStoredInteractionComponentSelectedCollapsingIndex[cont.Name] = cont.CollapsingIndex;
                    }
                }

                InteractionStoredInteractionComponentStyles.Clear();

                var dataBand = this.viewerControl.actualReport.GetComponentByName(container.Name) as StiDataBand;
                if (dataBand != null)
                {
                    var latestCurrentPrintPage = this.viewerControl.CurrentPrintPage;
                    try
                    {
                        this.BlockHandMove = true;
                        this.viewerControl.actualReport.IsInteractionRendering = true;

                        dataBand.SelectedLine = container.CollapsingIndex + 1;
                        await this.viewerControl.actualReport.RenderAsync();

                        RefreshInteractions();
                    }
                    finally
                    {
                        this.viewerControl.actualReport.IsInteractionRendering = false;
                        this.ribbon2013MainMenu.RefreshPageNofM();
                        this.BlockHandMove = false;
                    }

                    this.viewerControl.CurrentPrintPage = latestCurrentPrintPage;

                    if (InteractionStoredInteractionComponentSelected != null)
                    {
                        var lastComponents = InteractionStoredInteractionComponentSelected.Values;
                        InteractionStoredInteractionComponentSelected = new StiHashtable();

                        foreach (StiContainer cont in lastComponents)
                        {
                            #region MyRegion
                            var lastPageIndex = (int)interactionStoredInteractionComponentSelectedNames[cont.Name];
                            var lastCollapsingIndex = (int)interactionStoredInteractionComponentSelectedCollapsingIndex[cont.Name];
                            if (lastPageIndex != -1)
                            {
                                InteractionFindSelectedContainer(cont.Name, lastCollapsingIndex, lastPageIndex);
                            }
                            #endregion
                        }
                    }
                }
            }
        }
    }
}
