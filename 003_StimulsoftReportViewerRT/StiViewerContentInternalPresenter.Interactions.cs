/*
 * Handles what a click on rendered report content triggers in the viewer. Hyperlink strings jump
 * to a tagged or bookmarked component or open a URI. Band collapsing flips a per-row flag stored
 * on the report. Drill-down renders a one-page copy of the report and adds it as a new tab. Row
 * selection re-renders a data band with a selected line. The static tables declared with the rest
 * of the presenter hold the tab reports, the original styles of restyled containers and the
 * selected container per name. A component's original style must be stored before any interaction
 * style is applied, so that it can be restored later.
 */
using System;
using System.Collections;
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
    internal partial class ElledorViewerContentInternalPresenter
    {
        /// <summary>
        /// Chooses the action from the prefix. "##" looks the rest up as a tag, a single "#" looks
        /// the rest up as a bookmark, and anything else is parsed as a URI and handed to the system
        /// launcher. Strings shorter than two characters do nothing. For example, "##Total"
        /// searches tags for "Total", "#Total" searches bookmarks, and "Total" is tried as a URI.
        /// The method is async void, so callers do not wait for the launch.
        /// </summary>
        private async void ProcessHyperlinkString(string hyperlink)
        {
            if (hyperlink.Length >= 2)
            {
                // The "##" test has to come before the "#" test, since "##Total" also starts with
                // "#" and would otherwise be searched as the bookmark "#Total". The string "##"
                // alone fails the length check and falls through to a bookmark search for "#".
                if (hyperlink.Length > 2 && hyperlink.Substring(0, 2) == "##")
                {
                    var comp = FindComponentByTag(hyperlink.Substring(2, hyperlink.Length - 2));
                    if (comp != null)
                    {
                        ShowBookmark(comp);
                        // ShowBookmark has already moved to the component's page; resetting the
                        // stored page to None keeps ViewPointerReleased from switching to another
                        // page afterwards.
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
                        // Reset before launching, so the release handler does not change pages
                        // even when the launch throws.
                        InteractionSelectedCurrentPrintPage = InteractionSelectedCurrentPrintPageNone;

                        Uri result;
                        // RelativeOrAbsolute accepts most strings. Any exception from parsing or
                        // launching is caught below and shown through ElledorExceptionProvider
                        // instead of escaping the async void method.
                        if (Uri.TryCreate(hyperlink, UriKind.RelativeOrAbsolute, out result))
                            await Windows.System.Launcher.LaunchUriAsync(result);
                    }
                    catch(Exception ex)
                    {
                        ElledorExceptionProvider.Show(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the collapsed state of the clicked band row when its interaction is a band
        /// interaction with collapsing enabled. States live on the report in a two-level table:
        /// component name, then collapsing index, then a bool. For a row of "DataBand1" with
        /// CollapsingIndex 3 that is currently expanded, the entry becomes names[3] = true. The
        /// method does not re-render; it sets forceRenderReport so that ViewClick re-renders after
        /// its loop. It always returns false, so ViewClick never returns early here.
        /// </summary>
        private static bool ProcessInteractionCollapsing(IElledorInteraction interactionComp, ElledorReport report, ElledorPage page, ElledorComponent comp, ref bool forceRenderReport)
        {
            var bandInteraction = interactionComp.Interaction as ElledorBandInteraction;
            if (bandInteraction != null && bandInteraction.CollapsingEnabled)
            {
                var index = 0;
                var container = comp as ElledorContainer;
                if (container != null)
                    index = container.CollapsingIndex;

                if (report.InteractionCollapsingStates == null)
                    report.InteractionCollapsingStates = new ElledorHashtable();

                // The inner table for this component name is created on first use and stored back,
                // so later clicks on other rows of the same band share it.
                var names = report.InteractionCollapsingStates[comp.Name] as ElledorHashtable;
                if (names == null)
                {
                    names = new ElledorHashtable();
                    report.InteractionCollapsingStates[comp.Name] = names;
                }

                // The new value is the negation of what IsCollapsed reports for the row now, which
                // makes each click flip the row.
                names[index] = !ElledorDataBandV2Builder.IsCollapsed(comp as ElledorContainer, false);
                forceRenderReport = true;
            }

            return false;
        }

        /// <summary>
        /// Starts a drill-down from a component or a chart series. The first drill-down registers
        /// the report being viewed as tab 0 and as InteractionMainReport, so the tab strip and
        /// InteractionReports start with the report the user came from. The tab panel is made
        /// visible once ProcessDrillDownPageAsync has run.
        /// </summary>
        private async Task ProcessDrillDownAsync(ElledorComponent comp, ElledorInteraction interaction, ElledorSeriesInteractionData seriesInteraction, ElledorPage page)
        {
            #region Add main report to tab
            // TabStripReports.Items and InteractionReports grow together, one report per tab at
            // the same index. TabStripReportsSelectionChanged relies on that pairing.
            if (this.TabStripReports.Items.Count == 0)
            {
                ComboBoxItem comboBox1 = new ElledorComboBoxItem()
                {
                    Content = string.IsNullOrEmpty(this.viewerControl.actualReport.ReportAlias) ? this.viewerControl.actualReport.ReportName : this.viewerControl.actualReport.ReportAlias
                };

                if (InteractionMainReport == null)
                    InteractionMainReport = this.viewerControl.actualReport;

                InteractionReports.Add(this.viewerControl.actualReport);
                this.TabStripReports.Items.Add(comboBox1);
            }
            #endregion

            // An interaction that names a page guid but has no page object is ignored.
            // ProcessDrillDownPageAsync clears DrillDownPage in the rendered copy for links back
            // to the page just opened. Clicking such a link inside a drill-down tab therefore
            // stops here, after the main-report tab has been ensured.
            if (interaction != null && interaction.DrillDownPageGuid != null && interaction.DrillDownPage == null)
                return;

            await ProcessDrillDownPageAsync(comp, interaction, seriesInteraction);

            StackPanelReports.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Builds and renders the drill-down report. The target page comes from the interaction,
        /// from the series interaction when there is one, or else from a guid search of the main
        /// report's pages. The viewed report is copied, and every page except the target (matched
        /// by name) is disabled. The copy is then rendered with the drill-down parameters, renamed
        /// after the page and added as the last tab. If no page is found, newReport stays null and
        /// AddReportToTabs ignores it.
        /// </summary>
        private async Task ProcessDrillDownPageAsync(ElledorComponent comp, ElledorInteraction interaction, ElledorSeriesInteractionData seriesInteraction)
        {
            ElledorReport newReport = null;
            ElledorReport templateReport = InteractionMainReport;

            ElledorPage page = null;
            if (interaction != null) page = interaction.DrillDownPage;
            // A series interaction overrides the component interaction when both are present.
            if (seriesInteraction != null && seriesInteraction.Series != null && seriesInteraction.Series.Interaction != null) page = ((ElledorSeriesInteraction)seriesInteraction.Series.Interaction).DrillDownPage;

            if (page == null)
            {
                foreach (ElledorPage pg in templateReport.Pages)
                {
                    if ((interaction != null && interaction.DrillDownPageGuid == pg.Guid) ||
                        (seriesInteraction != null && ((ElledorSeries)seriesInteraction.Series).DrillDownPageGuid == pg.Guid))
                    {
                        page = pg;
                        break;
                    }
                }

                if (page == null && InteractionMainReport != null)
                {
                    foreach (ElledorPage pg in InteractionMainReport.Pages)
                    {
                        if ((interaction != null && interaction.DrillDownPageGuid == pg.Guid) ||
                            (seriesInteraction != null && ((ElledorSeries)seriesInteraction.Series).DrillDownPageGuid == pg.Guid))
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
                // The copy is made by CloneAsync, except for interpreted reports that need no
                // compiling. Those are saved to a memory stream and loaded into a new
                // ElledorReport.
                if (this.viewerControl.actualReport.NeedsCompiling)
                {
                    object clone = await this.viewerControl.actualReport.CloneAsync();
                    newReport = clone as ElledorReport;
                }

                else if (!this.viewerControl.actualReport.NeedsCompiling)
                {
                    if (this.viewerControl.actualReport.CalculationMode == ElledorCalculationMode.Interpretation)
                    {
                        using (var stream = new System.IO.MemoryStream())
                        {
                            await this.viewerControl.actualReport.SaveAsync(stream);
                            // SaveAsync leaves the stream position at the end; rewinding is needed
                            // or LoadAsync would read nothing.
                            stream.Seek(0, System.IO.SeekOrigin.Begin);

                            newReport = new ElledorReport();
                            await newReport.LoadAsync(stream);
                        }
                    }

                    else
                    {
                        object clone = await this.viewerControl.actualReport.CloneAsync();
                        newReport = clone as ElledorReport;
                    }
                }

                // The copy gets the viewed report's business objects store, so its data is
                // available when it renders.
                newReport.RegBusinessObject(this.viewerControl.actualReport.BusinessObjectsStore);

                // Pages are matched by Name because the copy holds different page objects. Only
                // the target page stays enabled, and Skip is cleared so it renders even if the
                // template marks it to be skipped.
                foreach (ElledorPage pg in newReport.Pages)
                {
                    if (pg.Name == page.Name)
                    {
                        pg.Enabled = true;
                        pg.Skip = false;
                    }
                    else pg.Enabled = false;
                }
                ElledorComponentsCollection comps = newReport.GetComponents();
                foreach (ElledorComponent childComp in comps)
                {
                    #region StiInteraction
                    // Inside the copy, links that point back to the same page lose their
                    // DrillDownPage but keep the guid, so ProcessDrillDownAsync ignores them when
                    // they are clicked in the new tab.
                    if (childComp.Interaction != null && childComp.Interaction.DrillDownEnabled && childComp.Interaction.DrillDownPageGuid == page.Guid)
                        childComp.Interaction.DrillDownPage = null;
                    #endregion

                    #region StiSeriesInteraction
                    if (childComp is ElledorChart)
                    {
                        ElledorChart chart = childComp as ElledorChart;
                        foreach (IElledorSeries series in chart.Series)
                        {
                            if (series.Interaction != null && ((ElledorSeriesInteraction)series.Interaction).DrillDownEnabled && ((ElledorSeriesInteraction)series.Interaction).DrillDownPageGuid == page.Guid)
                                ((ElledorSeriesInteraction)series.Interaction).DrillDownPage = null;
                        }
                    }
                    #endregion
                }

                // Parameters are set before RenderAsync so the copy's expressions see them.
                FillDrillDownParameters(comp, newReport, seriesInteraction);

                try
                {
                    // The flag is reset in finally, so a failed render does not leave the report
                    // in interaction-rendering mode.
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

                // Together with the alias check above, this names the tab after the page when the
                // copy still carries the template's texts. Say the alias is "Sales", the page
                // alias is empty and the page name is "Details": the alias becomes "Details". A
                // description still equal to the template's then becomes "Details" too.
                if (templateReport.ReportDescription == newReport.ReportDescription)
                    newReport.ReportDescription = newReport.ReportAlias;
            }

            // Runs even when no page was found. AddReportToTabs returns on a null report, so only
            // the selection and scroll reset below take effect.
            AddReportToTabs(newReport, comp);

            // The new tab is always last. TabStripReportsSelectionChanged maps the selected index
            // to InteractionReports, so selecting this tab shows the new report.
            this.TabStripReports.SelectedIndex = this.TabStripReports.Items.Count - 1;

            this.scrollViewer.ScrollToHorizontalOffset(0);
            this.scrollViewer.ScrollToVerticalOffset(0);
        }

        /// <summary>
        /// Passes values into the drill-down report through its indexer, and component
        /// DrillDownParameters are copied by key. For a chart series, Series, SeriesIndex and
        /// SeriesIsElements are set, and point details only when IsElements is true. ReportAlias is
        /// built from the series title and the argument: title "Revenue" and argument "North" give
        /// "Revenue - North". An empty argument is replaced by the value's text, and an empty title
        /// leaves only that text.
        /// </summary>
        private void FillDrillDownParameters(ElledorComponent comp, ElledorReport report, ElledorSeriesInteractionData seriesInteractionData)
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

        /// <summary>
        /// Recomputes the sort direction and order number of sortable header interactions. With no
        /// report argument it uses viewerControl.Report, and it does nothing when there is no
        /// report or its rendered pages are in cache mode. For each data band with a Sort list, the
        /// band's interactions are reset to index 0 and no direction. The list is then walked, and
        /// each column group is matched to the interaction with the same sort column string, which
        /// gets a direction and a 1-based position.
        /// </summary>
        internal void RefreshInteractions(ElledorReport rpt = null)
        {
            var report = rpt;
            if (report == null)
            {
                if (this.viewerControl.Report == null || this.viewerControl.Report.RenderedPages.CacheMode) return;
                report = this.viewerControl.Report;
            }

            var datasList = new List<ElledorDataBand>();
            var comps = report.GetComponents();
            foreach (ElledorComponent comp in comps)
            {
                var dataBand = comp as ElledorDataBand;
                if (dataBand != null && dataBand.Sort != null && dataBand.Sort.Length > 0)
                {
                    datasList.Add(dataBand);
                }
            }

            var listOfInteractions = GetListOfInteractions(report);
            foreach (var dataBand in datasList)
            {
                var listForDataBand = new List<ElledorInteraction>();
                // Bands with no sortable interaction on the rendered pages are skipped.
                var listOfInteractionForDataBandInitial = listOfInteractions[dataBand.Name] as List<ElledorInteraction>;
                if (listOfInteractionForDataBandInitial == null)
                    continue;

                foreach (ElledorInteraction io in listOfInteractionForDataBandInitial)
                {
                    io.SortingIndex = 0;
                    io.SortingDirection = ElledorInteractionSortDirection.None;
                }

                var sortingIndex = 1;
                var sortingColumnsString = string.Empty;
                var sortingIsnextASC = true;

                // Sort holds direction tokens, each followed by a column path split into segments.
                // Take ["ASC","Customers","Name","DESC","Orders","Date"]. "ASC" finds no columns
                // yet and sets ascending. "Customers" and "Name" build "Customers.Name". "DESC"
                // closes that group as Ascending with index 1 and sets descending. The last token
                // "Date" closes "Orders.Date" as Descending with index 2. A group closes at the
                // next direction token or at the last token.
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
                            foreach (ElledorInteraction io in listOfInteractionForDataBandInitial)
                            {
                                if (io.GetSortColumnsString() != sortingColumnsString) continue;

                                if (sortingIsnextASC) io.SortingDirection = ElledorInteractionSortDirection.Ascending;
                                else io.SortingDirection = ElledorInteractionSortDirection.Descending;
                                io.SortingIndex = sortingIndex;

                                // A matched interaction leaves the candidate list, so it gets one
                                // position only. The break right after Remove matters, because
                                // continuing the foreach over a changed List would throw.
                                listOfInteractionForDataBandInitial.Remove(io);
                                listForDataBand.Add(io);
                                break;
                            }

                            sortingColumnsString = string.Empty;
                            // The index advances even when no interaction matched the group, so
                            // positions follow the Sort list rather than the matches.
                            sortingIndex++;

                            // Stops once every interaction for this band has a position.
                            if (listOfInteractionForDataBandInitial.Count == 0)
                            {
                                break;
                            }
                        }

                        sortingIsnextASC = s == "ASC";
                    }
                }

                // When only one column is sorted, its position is reset to 0 while its direction
                // stays.
                if (listForDataBand.Count == 1)
                {
                    listForDataBand[0].SortingIndex = 0;
                }
            }
        }

        /// <summary>
        /// Groups the sorting-enabled interactions of all components on the rendered pages by the
        /// data band name that their sort targets. A missing key comes back as a non-list, which
        /// the as-cast turns into null and so into a new list. The lists are fresh on each call, so
        /// RefreshInteractions can remove from them.
        /// </summary>
        private static ElledorHashtable GetListOfInteractions(ElledorReport templateReport)
        {
            var listOfInteractions = new ElledorHashtable();
            foreach (ElledorPage page in templateReport.RenderedPages)
            {
                var comps = page.GetComponents();
                foreach (ElledorComponent comp in comps)
                {
                    var interactionComp = comp as IElledorInteraction;
                    if (interactionComp == null) continue;

                    var interaction = interactionComp.Interaction;
                    if (interaction == null || !interaction.SortingEnabled) continue;

                    var dataBandName = interaction.GetSortDataBandName();
                    var interactionList = listOfInteractions[dataBandName] as List<ElledorInteraction>;
                    if (interactionList == null)
                    {
                        interactionList = new List<ElledorInteraction>();
                        listOfInteractions[dataBandName] = interactionList;
                    }

                    interactionList.Add(interaction);
                }
            }

            return listOfInteractions;
        }

        /// <summary>
        /// Re-selects a container after a re-render, when the components are new objects. It looks
        /// for a container with the given name and CollapsingIndex on the given page first, then on
        /// all rendered pages. If one is found, it applies the selected style, records the
        /// container as selected for its name and redraws it on the Root page visual. Nothing
        /// happens when no container matches.
        /// </summary>
        private void InteractionFindSelectedContainer(string name, int index, int pageIndex)
        {
            ElledorContainer containerForSelection = null;

            var page = this.viewerControl.actualReport.RenderedPages[pageIndex];
            var comps = page.GetComponents();
            foreach (ElledorComponent comp in comps)
            {
                if (comp.Name != name || comp is ElledorContainer == false || ((ElledorContainer)comp).CollapsingIndex != index) continue;
                containerForSelection = comp as ElledorContainer;
                break;
            }

            if (containerForSelection == null)
            {
                foreach (ElledorPage pg in this.viewerControl.actualReport.RenderedPages)
                {
                    var cmps = pg.GetComponents();
                    foreach (ElledorComponent cmp in cmps)
                    {
                        if (cmp.Name != name || cmp is ElledorContainer == false || ((ElledorContainer)cmp).CollapsingIndex != index) continue;
                        containerForSelection = cmp as ElledorContainer;
                        break;
                    }
                }
            }

            if (containerForSelection == null) return;

            this.InteractionSetSelectedStyle(containerForSelection);
            this.SetInteractionComponentSelected(containerForSelection);
            this.InvalidateVisualComponent(containerForSelection);
        }

        /// <summary>
        /// The container's own style is stored first so it can be restored. The report's style
        /// named "InteractionSelectedStyle" wins over the viewer-wide default.
        /// </summary>
        private void InteractionSetSelectedStyle(ElledorContainer container)
        {
            InteractionStoreComponentStyle(container);

            var selectedStyle = this.viewerControl.Report.Styles["InteractionSelectedStyle"];
            if (selectedStyle == null) selectedStyle = ElledorOptions.Viewer.InteractionSelectedStyle;
            selectedStyle.SetStyleToComponent(container);
        }

        /// <summary>
        /// Keeps one selected container per component name. When another container of the same name
        /// was selected before, its stored style is restored and it is redrawn before the new one
        /// takes its place.
        /// </summary>
        private void SetInteractionComponentSelected(ElledorContainer container)
        {
            if (InteractionStoredInteractionComponentSelected == null) InteractionStoredInteractionComponentSelected = new ElledorHashtable();
            var lastComp = InteractionStoredInteractionComponentSelected[container.Name] as ElledorContainer;
            if (lastComp != null && lastComp != container)
            {
                InteractionRestoreComponentStyle(lastComp);
                this.InvalidateVisualComponent(lastComp);
            }

            InteractionStoredInteractionComponentSelected[container.Name] = container;
        }

        /// <summary>
        /// Only the first snapshot per container is kept, so calling this again after a mouse-over
        /// or selected style has been applied does not overwrite the original look. The table is
        /// keyed by the container object itself, not by its name.
        /// </summary>
        private static void InteractionStoreComponentStyle(ElledorContainer container)
        {
            if (InteractionStoredInteractionComponentStyles == null) InteractionStoredInteractionComponentStyles = new ElledorHashtable();
            if (InteractionStoredInteractionComponentStyles[container] != null) return;

            var style = new ElledorStyle();
            // Captures all styling except text options.
            style.GetStyleFromComponent(container, (ElledorStyleElements)(ElledorStyleElements.All - ElledorStyleElements.TextOptions));
            InteractionStoredInteractionComponentStyles[container] = style;
        }

        private static void InteractionRestoreComponentStyle(ElledorContainer container)
        {
            if (InteractionStoredInteractionComponentStyles != null && InteractionStoredInteractionComponentStyles[container] is ElledorStyle)
                ((ElledorStyle)InteractionStoredInteractionComponentStyles[container]).SetStyleToComponent(container);
        }

        private void InteractionSetMouseOverStyle(ElledorContainer container)
        {
            InteractionStoreComponentStyle(container);

            var selectedStyle = this.viewerControl.actualReport.Styles["InteractionMouseOverStyle"];
            if (selectedStyle == null) selectedStyle = ElledorOptions.Viewer.InteractionMouseOverStyle;
            selectedStyle.SetStyleToComponent(container);
        }

        private void InteractionSetMouseOverSelectedStyle(ElledorContainer container)
        {
            InteractionStoreComponentStyle(container);

            var selectedStyle = this.viewerControl.actualReport.Styles["InteractionMouseOverSelectedStyle"];
            if (selectedStyle == null) selectedStyle = ElledorOptions.Viewer.InteractionMouseOverSelectedStyle;
            selectedStyle.SetStyleToComponent(container);
        }

        /// <summary>
        /// The table returns object, so == compares references: a container rendered again with the
        /// same name does not count as selected.
        /// </summary>
        private bool IsInteractionSelectedContainer(ElledorContainer container)
        {
            return InteractionStoredInteractionComponentSelected != null &&
                InteractionStoredInteractionComponentSelected[container.Name] == container;
        }

        private void AddDataBandSelectedLine(ElledorContainer container)
        {
            if (InteractionDatabandSelectedLineTable == null) InteractionDatabandSelectedLineTable = new ElledorHashtable();

            if (InteractionDatabandSelectedLineTable.ContainsKey(container.Name))
            {
                InteractionDatabandSelectedLineTable[container.Name] = container.CollapsingIndex + 1;
            }
            else InteractionDatabandSelectedLineTable.Add(container.Name, container.CollapsingIndex + 1);
        }

        /// <summary>
        /// Handles a click on a band row whose interaction allows selection. The row is highlighted
        /// at once. Then the band's SelectedLine is set to CollapsingIndex + 1 and the whole report
        /// is re-rendered. Rendering produces new component objects, so the page index and
        /// collapsing index of every selected container are saved by name beforehand. Afterwards
        /// they are used to find and re-select the matching new containers. The page that was shown
        /// is restored after rendering.
        /// </summary>
        private async void InvokeClickComponentInteraction(ElledorComponent comp)
        {
            ElledorContainer container = comp as ElledorContainer;
            if (container != null && container.Interaction is ElledorBandInteraction && ((ElledorBandInteraction)container.Interaction).SelectionEnabled)
            {
                InteractionSetSelectedStyle(container);
                SetInteractionComponentSelected(container);
                InvalidateVisualComponent(container);

                var interactionStoredInteractionComponentSelectedNames = new ElledorHashtable();
                var interactionStoredInteractionComponentSelectedCollapsingIndex = new ElledorHashtable();
                if (InteractionStoredInteractionComponentSelected != null)
                {
                    foreach (ElledorContainer cont in InteractionStoredInteractionComponentSelected.Values)
                    {
                        // IndexOf gives -1 when the container's page is no longer among the
                        // rendered pages; such entries are skipped when re-selecting.
                        interactionStoredInteractionComponentSelectedNames[cont.Name] = this.viewerControl.actualReport.RenderedPages.IndexOf(cont.Page);
                        interactionStoredInteractionComponentSelectedCollapsingIndex[cont.Name] = cont.CollapsingIndex;
                    }
                }

                // The stored styles belong to the component objects that rendering is about to
                // replace.
                InteractionStoredInteractionComponentStyles.Clear();

                var dataBand = this.viewerControl.actualReport.GetComponentByName(container.Name) as ElledorDataBand;
                if (dataBand != null)
                {
                    var latestCurrentPrintPage = this.viewerControl.CurrentPrintPage;
                    try
                    {
                        // BlockHandMove stays raised while rendering runs. It and
                        // IsInteractionRendering are cleared in finally, even when rendering
                        // fails.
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

                    // Puts the viewer back on the page that was shown before re-rendering.
                    this.viewerControl.CurrentPrintPage = latestCurrentPrintPage;

                    if (InteractionStoredInteractionComponentSelected != null)
                    {
                        // The old values are kept while the table is replaced.
                        // InteractionFindSelectedContainer fills the new table, so iterating the
                        // old collection is not disturbed.
                        var lastComponents = InteractionStoredInteractionComponentSelected.Values;
                        InteractionStoredInteractionComponentSelected = new ElledorHashtable();

                        foreach (ElledorContainer cont in lastComponents)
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
