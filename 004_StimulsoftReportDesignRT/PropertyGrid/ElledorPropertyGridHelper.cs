/*
 * Builds and refreshes a property grid's content as a stack of numbered, collapsible category
 * sections, one for each property or event category the selected objects share. BuildPropertyGrid
 * picks a path from the type of the first selected object, how many objects there are, and whether
 * the grid shows properties or events. The chosen builder looks up per-component category tables,
 * which are loaded once per component id and kept in static dictionaries shared by every grid.
 * When several objects are selected, only the categories and entries present for all of them are
 * kept. Each section starts empty and creates its rows when its ExpandedChanged first fires; after
 * that, UpdatePropertyGrid pushes a new selection into the rows of open sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Events;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid
{
	/// <summary>
	/// Holds no instance state: every cache lives in a static field, so a table loaded for one grid
	/// is reused by every later grid.
	/// </summary>
	internal static class ElledorPropertyGridHelper
	{
        #region Class Start
        #region Fields
        /// <summary>
        /// Cache of property tables keyed by component id, each mapping a category to the property
        /// objects shown in it. An entry is created by the first object of that id to reach
        /// CreateSimpleProperties or CreateProperties, using the level GetLevel returns at that
        /// moment. Later builds reuse the entry even if the level option has changed since. The
        /// field is internal, so other code can read or replace entries.
        /// </summary>
        internal static Dictionary<ElledorComponentId, Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>> TableProperties = new Dictionary<ElledorComponentId, Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>>();
		/// <summary>
		/// Cache of event tables per component id, filled only through InitListEvents on first
		/// lookup. A component id that InitListEvents does not handle never gets an entry, so every
		/// lookup for it runs the switch again and yields null.
		/// </summary>
		private static readonly Dictionary<ElledorComponentId, Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>> TableEvents = new Dictionary<ElledorComponentId, Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>>();
		/// <summary>
		/// Read by GetLocalizeProperty and GetLocalizeEvent. When false, raw names are shown and no
		/// localization lookup is made.
		/// </summary>
		internal static bool IsLocalizePropertyGrid = true;
		#endregion
        #endregion

        #region Methods

        #region UpdatePropertyGrid
        /// <summary>
        /// Refreshes a built grid for a new selection without rebuilding its sections. Only
        /// sections that are currently expanded are touched: each of their rows gets the new object
        /// array and re-reads its values. Collapsed sections are skipped, so rows they built
        /// earlier keep the old array until they are refreshed while open. Every top-level child
        /// must be a PropertyGridExpander and every row an ElledorProperty, or the casts throw.
        /// </summary>
        public static void UpdatePropertyGrid(ElledorPropertyGrid propertyGrid, object[] objs)
        {
            // Relies on the content having been set by one of the builders below, each of which
            // assigns a StackPanel.
            var panel = (StackPanel)propertyGrid.scrollViewer.Content;

            foreach (var child in panel.Children)
            {
                var expander = (PropertyGridExpander)child;
                if (!expander.IsExpanded) continue;

                var childPanel = (StackPanel)expander.Content;
                foreach (var tchild in childPanel.Children)
                {
                    var controlProperty = (ElledorProperty)tchild;
                    // The array is assigned before UpdateProperty so that the row reads its values
                    // from the new selection.
                    controlProperty.objs = objs;
                    controlProperty.UpdateProperty();
                }
            }
        }
        #endregion

        #region BuildPropertyGrid
        /// <summary>
        /// Entry point that replaces the grid content. objs must hold at least one element, because
        /// objs[0] is read first. If the first element is an ElledorComponent, one object goes to
        /// the simple builders and several go to the intersecting builders. Any other
        /// IElledorPropertyGridObject always goes to the simple builders with that first object's
        /// tables only, and all its sections open. If the first element is neither, the method does
        /// nothing and the old content stays.
        /// </summary>
        public static void BuildPropertyGrid(ElledorPropertyGrid propertyGrid, object[] objs)
        {
            var comp = objs[0] as ElledorComponent;
            if (comp != null)
            {
                // IsBuildProperties switches between the properties view and the events view.
                if (propertyGrid.IsBuildProperties)
                {
                    // CreateProperties casts every element to IElledorPropertyGridObject, so a
                    // multi-selection must consist of such objects throughout.
                    if (objs.Length == 1)
                        CreateSimpleProperties(propertyGrid, comp, objs, false);
                    else
                        CreateProperties(propertyGrid, objs);
                }
                else
                {
                    // CreateEvents casts every element to ElledorComponent, so a multi-selection
                    // for events must consist only of components.
                    if (objs.Length == 1)
                        CreateSimpleEvents(propertyGrid, comp, objs);
                    else
                        CreateEvents(propertyGrid, objs);
                }
            }
            else
            {
                // Non-component objects pass true for isOpenExpander, so all of their sections
                // start expanded.
                var compId = objs[0] as IElledorPropertyGridObject;
                if (compId != null)
                {
                    if (propertyGrid.IsBuildProperties)
                        CreateSimpleProperties(propertyGrid, compId, objs, true);
                    else
                        CreateSimpleEvents(propertyGrid, compId, objs);
                }
            }
        }
        #endregion

        #region GetTextCategories
        /// <summary>
        /// Returns the caption for a category from the PropertyCategory localization group. The key
        /// is the enum name plus the suffix, so RenderEvents is looked up as RenderEventsCategory.
        /// When that lookup returns null, the bare name RenderEvents is shown instead.
        /// </summary>
        private static string GetTextCategories(ElledorPropertyCategories category)
        {

            const string resourceName = "Category";
            string name = category + resourceName;

            string str = ElledorLocalization.Get("PropertyCategory", name);
            if (str == null) 
                str = category.ToString();

            return str;
        }
        #endregion

        #region GetLevel
        /// <summary>
        /// Chooses the level passed to GetProperties: the designer option when it holds a value,
        /// otherwise Professional. Because TableProperties caches per component id, this is only
        /// read when a component's table is first loaded.
        /// </summary>
        private static ElledorLevel GetLevel()
		{
			if (ElledorOptions.Designer.PropertyGrid.PropertyLevel != null)
				return ElledorOptions.Designer.PropertyGrid.PropertyLevel.Value;
			
			return ElledorLevel.Professional;
		}
		#endregion        

        #region CreateEvents

        #region CreateSimpleEvents
        /// <summary>
        /// Builds the events view for one object. An unknown component id makes
        /// GetTableEventsForObject return null, and the method then exits with the previous content
        /// left in place. Each category becomes a collapsed expander that holds only the event ids;
        /// ExpanderEventExpandedChanged creates its rows later.
        /// </summary>
        private static void CreateSimpleEvents(ElledorPropertyGrid propertyGrid, IElledorPropertyGridObject compId, object[] objs)
        {
            var prs = GetTableEventsForObject(compId.ComponentId);
            if (prs == null) return;

            var mainPanel = new StackPanel();
            // Counter captured by the Select lambda. Select is lazy, so each header is formed as
            // the foreach reaches its category, numbering the sections 1, 2, 3 in key order.
            byte index = 1;

            foreach (var category in prs.Keys.Select(category => new PropertyGridExpander
                                                                      {
                                                                          Margin = new Thickness(0, 2, 0, 2),
                                                                          Header =
                                                                              string.Concat(index++, ". ",
                                                                                            GetTextCategories(category)),
                                                                          Objs = objs,
                                                                          PropertyGrid = propertyGrid,
                                                                          BuildEvents = prs[category]
                                                                      }))
            {
                // Event sections get the events handler, which builds ElledorPropertyGridEvent
                // rows instead of property rows.
                category.ExpandedChanged += ExpanderEventExpandedChanged;
                mainPanel.Children.Add(category);
            }
            // Assigning the new panel replaces whatever sections were shown before.
            propertyGrid.scrollViewer.Content = mainPanel;
        }
        #endregion

        #region GetTableEventsForObject
        /// <summary>
        /// Returns the cached event table for a component id, loading it on first request.
        /// InitListEvents adds the entry. The second ContainsKey covers ids it does not handle,
        /// returning null for them instead of throwing.
        /// </summary>
        private static Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]> GetTableEventsForObject(ElledorComponentId componentId)
        {
            if (!TableEvents.ContainsKey(componentId))
                InitListEvents(componentId);

            return TableEvents.ContainsKey(componentId) ? TableEvents[componentId] : null;
        }
        #endregion

        #region CreateEvents
        /// <summary>
        /// Builds the events view for several components, keeping only what all of them share. The
        /// first object's table drives the result: a category survives only if every other object
        /// has it too. Within that category, an event id survives only if every other object lists
        /// it in the same category, and a category left with no events is dropped. Example: a Text
        /// with GetExcelValueEvent, GetValueEvent, GetTagEvent and GetToolTipEvent plus a Panel
        /// with GetTagEvent and GetToolTipEvent give a ValueEvents section of GetTagEvent and
        /// GetToolTipEvent.
        /// </summary>
        private static void CreateEvents(ElledorPropertyGrid propertyGrid, object[] objs)
        {
            // One event table per selected object, in selection order; index 0 is the reference
            // table.
            var prsCat = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>[objs.Length];
           
            for (int index = 0; index < objs.Length; index++)
                prsCat[index] = GetTableEventsForObject(((ElledorComponent)objs[index]).ComponentId);

            var prs = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();
            // Set when some other object lacks the current category. It marks the whole category
            // for removal and is reset before the next category.
            bool isContinue = false;
            foreach (ElledorPropertyCategories category in prsCat[0].Keys)
            {
                var eventsList = new List<ElledorPropertyEventId>();
                foreach (ElledorPropertyEventId eventId in prsCat[0][category])
                {
                    // Comparison starts at the second object, because the first object is where
                    // eventId comes from.
                    int indexObj = 1;
                    bool isContainsProp = true;
                    // Stops at the first object that lacks the event, so a false isContainsProp
                    // after the loop means at least one object misses it.
                    while (isContainsProp && indexObj < prsCat.Length)
                    {
                        if (!prsCat[indexObj].ContainsKey(category))
                        {
                            // A missing category makes the event check moot: the break leaves
                            // isContainsProp as it was, and isContinue later discards the whole
                            // category.
                            isContinue = true;
                            break;
                        }

                        // Reset for each object; only a match in that object's array sets it back
                        // to true.
                        isContainsProp = false;
                        ElledorPropertyEventId[] tEventsIds = prsCat[indexObj][category];
                        int tindex = -1;
                        // The pre-increment from -1 makes tindex run from 0 to Length-1.
                        while (++tindex < tEventsIds.Length)
                        {
                            if (eventId != tEventsIds[tindex]) continue;

                            isContainsProp = true;
                            break;
                        }
                        indexObj++;
                    }
                    if (isContainsProp)
                        eventsList.Add(eventId);
                }

                // Example: with a DataBand first and a Text second, RenderEvents exists only for
                // the band, so isContinue drops it. NavigationEvents, with GetBookmarkEvent and
                // GetHyperlinkEvent in both, is kept whole.
                if (isContinue || eventsList.Count == 0)
                {
                    isContinue = false;
                    continue;
                }
                prs.Add(category, eventsList.ToArray());
            }

            var mainPanel = new StackPanel();
            byte index1 = 1;
            // Same section building as CreateSimpleEvents, but over the intersected table.
            foreach (var category in prs.Keys.Select(category => new PropertyGridExpander
                                                                      {
                                                                          Margin = new Thickness(0, 2, 0, 2),
                                                                          Header = string.Concat(index1++, ". ", GetTextCategories(category)),
                                                                          Objs = objs,
                                                                          PropertyGrid = propertyGrid,
                                                                          BuildEvents = prs[category]
                                                                      }))
            {
                category.ExpandedChanged += ExpanderEventExpandedChanged;
                mainPanel.Children.Add(category);
            }
            
            propertyGrid.scrollViewer.Content = mainPanel;
        }
        #endregion

        #region ExpanderEventExpandedChanged
        /// <summary>
        /// Fills an event section the first time it is expanded. A collapse, or any change after
        /// the rows exist, returns early, so rows are built once per expander. Each event id
        /// becomes an ElledorPropertyGridEvent named by the enum member's ToString, so renaming a
        /// member changes the name the row receives.
        /// </summary>
        private static void ExpanderEventExpandedChanged(object sender, EventArgs e)
        {
            var expander = (PropertyGridExpander)sender;
            expander.ExpandedChanged -= ExpanderExpandedChanged;
            if (!expander.IsExpanded || expander.IsBuild) return;
            expander.IsBuild = true;

            var property = new StackPanel();
            foreach (var propId in expander.BuildEvents)
            {
                var obj = new ElledorPropertyGridEvent(expander.PropertyGrid, expander.Objs, propId.ToString());
                property.Children.Add(obj);
            }

            // After the content is set, the grid and selection references on the expander are
            // released; the IsBuild guard means they are never needed again.
            expander.Content = property;
            expander.BuildProperties = null;
            expander.PropertyGrid = null;
            expander.Objs = null;
        }
        #endregion

		#region InitListEvents
		/// <summary>
		/// Fills TableEvents for one component id by calling the matching loader. Several ids share
		/// a loader that takes the id as a parameter, such as LoadEventText for text components and
		/// LoadEventDefault for plain components and most bands. An id not listed here adds
		/// nothing, so GetTableEventsForObject returns null for it. Each loader calls
		/// Dictionary.Add, which throws if the id is already present, so this must only run when
		/// the id is absent.
		/// </summary>
		private static void InitListEvents(ElledorComponentId componentId)
		{
            switch (componentId)
            {
                case ElledorComponentId.ElledorPage:
                    LoadEventElledorPage();
                    break;

                case ElledorComponentId.ElledorPanel:
                    LoadEventDefault(ElledorComponentId.ElledorPanel);
                    break;

                // Rich text shares the text table, including GetValueEvent and GetExcelValueEvent.
                case ElledorComponentId.ElledorRichText:
                    LoadEventText(ElledorComponentId.ElledorRichText);
                    break;

                case ElledorComponentId.ElledorBarCode:
                    LoadEventBarCode();
                    break;

                case ElledorComponentId.ElledorCheckBox:
                    LoadEventCheckBox(ElledorComponentId.ElledorCheckBox);
                    break;

                case ElledorComponentId.ElledorClone:
                    LoadEventDefault(ElledorComponentId.ElledorClone);
                    break;

                case ElledorComponentId.ElledorClusteredColumnSparkline:
                    LoadEventDefault(ElledorComponentId.ElledorClusteredColumnSparkline);
                    break;

                case ElledorComponentId.ElledorColumnSparkline:
                    LoadEventDefault(ElledorComponentId.ElledorColumnSparkline);
                    break;

                case ElledorComponentId.ElledorLineSparkline:
                    LoadEventDefault(ElledorComponentId.ElledorLineSparkline);
                    break;

                case ElledorComponentId.ElledorWinLossSparkline:
                    LoadEventDefault(ElledorComponentId.ElledorWinLossSparkline);
                    break;

                case ElledorComponentId.ElledorCrossBand:
                    LoadEventDefault(ElledorComponentId.ElledorCrossBand);
                    break;

                case ElledorComponentId.ElledorCrossGroupHeaderBand:
                    LoadEventCrossGroupHeaderBand();
                    break;

                case ElledorComponentId.ElledorCrossOverlayBand:
                    LoadEventDefault(ElledorComponentId.ElledorCrossOverlayBand);
                    break;

                case ElledorComponentId.ElledorDataBand:
                    LoadEventDataBand();
                    break;

                case ElledorComponentId.ElledorCrossDataBand:
                    LoadEventCrossDataBand();
                    break;

                case ElledorComponentId.ElledorEmptyBand:
                    LoadEventEmptyBand();
                    break;

                case ElledorComponentId.ElledorFooterBand:
                    LoadEventDefault(ElledorComponentId.ElledorFooterBand);
                    break;

                case ElledorComponentId.ElledorGeographicalMapCore:
                    LoadEventDefault(ElledorComponentId.ElledorGeographicalMapCore);
                    break;

                case ElledorComponentId.ElledorGroupHeaderBand:
                    LoadEventGroupHeaderBand();
                    break;

                case ElledorComponentId.ElledorHeaderBand:
                    LoadEventDefault(ElledorComponentId.ElledorHeaderBand);
                    break;

                case ElledorComponentId.ElledorHierarchicalBand:
                    LoadEventHierarchicalBand();
                    break;

                case ElledorComponentId.ElledorHorizontalLinePrimitive:
                    LoadEventDefault(ElledorComponentId.ElledorHorizontalLinePrimitive);
                    break;

                case ElledorComponentId.ElledorImage:
                    LoadEventImage(ElledorComponentId.ElledorImage);
                    break;

                case ElledorComponentId.ElledorMobilePhone:
                    LoadEventDefault(ElledorComponentId.ElledorMobilePhone);
                    break;

                case ElledorComponentId.ElledorOverlayBand:
                    LoadEventDefault(ElledorComponentId.ElledorOverlayBand);
                    break;

                case ElledorComponentId.ElledorPageFooterBand:
                    LoadEventDefault(ElledorComponentId.ElledorPageFooterBand);
                    break;

                case ElledorComponentId.ElledorPageHeaderBand:
                    LoadEventDefault(ElledorComponentId.ElledorPageHeaderBand);
                    break;

                case ElledorComponentId.ElledorProgressSparkline:
                    LoadEventDefault(ElledorComponentId.ElledorProgressSparkline);
                    break;

                case ElledorComponentId.ElledorReportSummaryBand:
                    LoadEventDefault(ElledorComponentId.ElledorReportSummaryBand);
                    break;

                case ElledorComponentId.ElledorReportTitleBand:
                    LoadEventDefault(ElledorComponentId.ElledorReportTitleBand);
                    break;

                case ElledorComponentId.ElledorShape:
                    LoadEventDefault(ElledorComponentId.ElledorShape);
                    break;

                case ElledorComponentId.ElledorSubReport:
                    LoadEventDefault(ElledorComponentId.ElledorSubReport);
                    break;

                case ElledorComponentId.ElledorSystemText:
                    LoadEventDefault(ElledorComponentId.ElledorSystemText);
                    break;

                case ElledorComponentId.ElledorTable:
                    LoadEventTable();
                    break;

                case ElledorComponentId.ElledorText:
                    LoadEventText(ElledorComponentId.ElledorText);
                    break;

                case ElledorComponentId.ElledorNonTranslatedText:
                    LoadEventText(ElledorComponentId.ElledorNonTranslatedText);
                    break;

                // The Table2 check box and image reuse the check box and image loaders under their
                // own ids.
                case ElledorComponentId.ElledorTable2Checkbox:
                    LoadEventCheckBox(ElledorComponentId.ElledorTable2Checkbox);
                    break;

                case ElledorComponentId.ElledorTable2Image:
                    LoadEventImage(ElledorComponentId.ElledorTable2Image);
                    break;

                case ElledorComponentId.ElledorTable2Panel:
                    LoadEventDefault(ElledorComponentId.ElledorTable2Panel);
                    break;

                case ElledorComponentId.ElledorTable2ZipCode:
                    LoadEventZipCode();
                    break;

                case ElledorComponentId.ElledorVerticalLinePrimitive:
                    LoadEventDefault(ElledorComponentId.ElledorVerticalLinePrimitive);
                    break;

                // The data column, table cell rich text and chart loaders register empty tables;
                // the report loader has its own categories.
                case ElledorComponentId.ElledorDataColumn:
                    LoadEventDataColumn();
                    break;

                case ElledorComponentId.ElledorReport:
                    LoadEventReport();
                    break;

                case ElledorComponentId.ElledorTableCellRichText:
                    LoadEventTableCellRichText();
                    break;

                case ElledorComponentId.ElledorChart:
                    LoadEventChart();
                    break;

			}
		}
        #endregion

        #region Method Load Events
        #region LoadEventElledorPage
        /// <summary>
        /// Page table: RenderEvents adds column begin and end render events to the usual three, and
        /// ValueEvents has GetExcelSheetEvent but no value getter.
        /// </summary>
        private static void LoadEventElledorPage()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.BeginRenderEvent,
					ElledorPropertyEventId.RenderingEvent,
					ElledorPropertyEventId.EndRenderEvent,
					ElledorPropertyEventId.ColumnBeginRenderEvent,
					ElledorPropertyEventId.ColumnEndRenderEvent
				};
			dict.Add(ElledorPropertyCategories.RenderEvents, ids);

			ids = new[]
				  {
					  ElledorPropertyEventId.GetExcelSheetEvent,
					  ElledorPropertyEventId.GetTagEvent,
					  ElledorPropertyEventId.GetToolTipEvent
				  };
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				  {
					  ElledorPropertyEventId.GetBookmarkEvent,
					  ElledorPropertyEventId.GetHyperlinkEvent
				  };
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				  {
					  ElledorPropertyEventId.BeforePrintEvent,
					  ElledorPropertyEventId.AfterPrintEvent
				  };
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				  {
					  ElledorPropertyEventId.ClickEvent,
					  ElledorPropertyEventId.DoubleClickEvent,
					  ElledorPropertyEventId.MouseEnterEvent,
					  ElledorPropertyEventId.MouseLeaveEvent,
					  ElledorPropertyEventId.GetDrillDownReportEvent
				  };
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);
			
			// Registered under the page id directly, because this loader takes no id.
			TableEvents.Add(ElledorComponentId.ElledorPage, dict);	
		}
		#endregion

        #region LoadEventText
        /// <summary>
        /// Shared table for ElledorText, ElledorRichText and ElledorNonTranslatedText. It has no
        /// RenderEvents category, so a multi-selection that mixes a band with a text loses render
        /// events.
        /// </summary>
        private static void LoadEventText(ElledorComponentId id)
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.GetExcelValueEvent,
					ElledorPropertyEventId.GetValueEvent,
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);

			// Registered under the caller's id, so each text id gets its own dictionary with the
			// same content.
			TableEvents.Add(id, dict);
		}
		#endregion

        #region LoadEventBarCode
        /// <summary>
        /// Bar code table: value events start with GetBarCodeEvent, and the other categories match
        /// the default.
        /// </summary>
        private static void LoadEventBarCode()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.GetBarCodeEvent,
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);

			TableEvents.Add(ElledorComponentId.ElledorBarCode, dict);
		}
		#endregion

        #region LoadEventCheckBox
        /// <summary>
        /// Shared by ElledorCheckBox and ElledorTable2Checkbox; adds GetCheckedEvent and
        /// GetExcelValueEvent to the value category.
        /// </summary>
        private static void LoadEventCheckBox(ElledorComponentId id)
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.GetCheckedEvent, 
					ElledorPropertyEventId.GetExcelValueEvent,
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);

			TableEvents.Add(id, dict);
		}
		#endregion

        #region LoadEventCrossGroupHeaderBand
        /// <summary>
        /// Cross group header band table: same categories and ids as LoadEventGroupHeaderBand, with
        /// GetValueEvent and GetCollapsedEvent among the value events.
        /// </summary>
        private static void LoadEventCrossGroupHeaderBand()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.GetValueEvent,
					ElledorPropertyEventId.GetCollapsedEvent,
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeginRenderEvent,
					ElledorPropertyEventId.RenderingEvent,
					ElledorPropertyEventId.EndRenderEvent
				};
			dict.Add(ElledorPropertyCategories.RenderEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);

			TableEvents.Add(ElledorComponentId.ElledorCrossGroupHeaderBand, dict);
		}
		#endregion

        #region LoadEventDataBand
        /// <summary>
        /// Data band table. LoadEventCrossDataBand, LoadEventHierarchicalBand and LoadEventTable
        /// build the same categories and ids under their own component ids, so a change here may
        /// need repeating there.
        /// </summary>
        private static void LoadEventDataBand()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.BeginRenderEvent,
					ElledorPropertyEventId.RenderingEvent,
					ElledorPropertyEventId.EndRenderEvent
				};
			dict.Add(ElledorPropertyCategories.RenderEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetCollapsedEvent,
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);
			
			TableEvents.Add(ElledorComponentId.ElledorDataBand, dict);
		}
		#endregion

        #region LoadEventCrossDataBand
        private static void LoadEventCrossDataBand()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.BeginRenderEvent,
					ElledorPropertyEventId.RenderingEvent,
					ElledorPropertyEventId.EndRenderEvent
				};
			dict.Add(ElledorPropertyCategories.RenderEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetCollapsedEvent,
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);
			
			TableEvents.Add(ElledorComponentId.ElledorCrossDataBand, dict);
		}
		#endregion

        #region LoadEventEmptyBand
        /// <summary>
        /// Empty band table: render events like the other bands, but no GetCollapsedEvent among its
        /// value events.
        /// </summary>
        private static void LoadEventEmptyBand()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.BeginRenderEvent,
					ElledorPropertyEventId.RenderingEvent,
					ElledorPropertyEventId.EndRenderEvent
				};
			dict.Add(ElledorPropertyCategories.RenderEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);
			
			TableEvents.Add(ElledorComponentId.ElledorEmptyBand, dict);
		}
		#endregion

        #region LoadEventGroupHeaderBand
        /// <summary>
        /// Group header band table: value events include GetValueEvent and GetCollapsedEvent,
        /// followed by render, navigation, print and mouse categories.
        /// </summary>
        private static void LoadEventGroupHeaderBand()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.GetValueEvent,
					ElledorPropertyEventId.GetCollapsedEvent,
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeginRenderEvent,
					ElledorPropertyEventId.RenderingEvent,
					ElledorPropertyEventId.EndRenderEvent
				};
			dict.Add(ElledorPropertyCategories.RenderEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);
						
			TableEvents.Add(ElledorComponentId.ElledorGroupHeaderBand, dict);
		}
		#endregion

        #region LoadEventHierarchicalBand
        private static void LoadEventHierarchicalBand()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.BeginRenderEvent,
					ElledorPropertyEventId.RenderingEvent,
					ElledorPropertyEventId.EndRenderEvent
				};
			dict.Add(ElledorPropertyCategories.RenderEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetCollapsedEvent,
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);

			TableEvents.Add(ElledorComponentId.ElledorHierarchicalBand, dict);
		}
		#endregion

        #region LoadEventImage
        /// <summary>
        /// Shared by ElledorImage and ElledorTable2Image; value events cover image data and image
        /// URL.
        /// </summary>
        private static void LoadEventImage(ElledorComponentId id)
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.GetImageDataEvent,
					ElledorPropertyEventId.GetImageURLEvent,
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);
			
			TableEvents.Add(id, dict);
		}
		#endregion

        #region LoadEventDefault
        /// <summary>
        /// Baseline table for components with no special events: value events limited to tag and
        /// tool tip, plus navigation, print and mouse categories and no render category. Many ids
        /// use it, so changing it changes all of them.
        /// </summary>
        private static void LoadEventDefault(ElledorComponentId id)
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
                    ElledorPropertyEventId.GetTagEvent,
                    ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

            ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);

			TableEvents.Add(id, dict);
		}
		#endregion

        #region LoadEventTable
        private static void LoadEventTable()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();

			var ids = new[]
				{
					ElledorPropertyEventId.BeginRenderEvent,
					ElledorPropertyEventId.RenderingEvent,
					ElledorPropertyEventId.EndRenderEvent
				};
			dict.Add(ElledorPropertyCategories.RenderEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetCollapsedEvent,
					ElledorPropertyEventId.GetTagEvent,
					ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);
			
			TableEvents.Add(ElledorComponentId.ElledorTable, dict);
		}
		#endregion

        #region LoadEventZipCode
        /// <summary>
        /// Zip code table, registered under ElledorTable2ZipCode; adds GetZipCodeEvent to the value
        /// category.
        /// </summary>
        private static void LoadEventZipCode()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();
			
			var ids = new[]
				{
                    ElledorPropertyEventId.GetZipCodeEvent, 
                    ElledorPropertyEventId.GetTagEvent,
                    ElledorPropertyEventId.GetToolTipEvent
				};
			dict.Add(ElledorPropertyCategories.ValueEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.GetBookmarkEvent,
					ElledorPropertyEventId.GetHyperlinkEvent
				};
			dict.Add(ElledorPropertyCategories.NavigationEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.BeforePrintEvent,
					ElledorPropertyEventId.AfterPrintEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ClickEvent,
					ElledorPropertyEventId.DoubleClickEvent,
					ElledorPropertyEventId.MouseEnterEvent,
					ElledorPropertyEventId.MouseLeaveEvent,
					ElledorPropertyEventId.GetDrillDownReportEvent
				};
			dict.Add(ElledorPropertyCategories.MouseEvents, ids);

			TableEvents.Add(ElledorComponentId.ElledorTable2ZipCode, dict);
		}
        #endregion

        #region LoadEventDataColumn
        private static void LoadEventDataColumn()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();
			// Registering an empty table makes later lookups find the id, so the simple events
			// view shows an empty panel. In a multi-selection that includes a data column, every
			// category is either missing for it or has nothing to start from, so all sections are
			// dropped.
			TableEvents.Add(ElledorComponentId.ElledorDataColumn, dict);
		}
		#endregion

		#region LoadEventReport
		/// <summary>
		/// Report table: render events, ExportEvents with exporting and exported, and a PrintEvents
		/// category holding PrintingEvent and PrintedEvent instead of the component print events.
		/// It has no mouse, value or navigation category, so intersecting it with any component
		/// table keeps at most RenderEvents.
		/// </summary>
		private static void LoadEventReport()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();
			
			var ids = new[]
				{
					ElledorPropertyEventId.BeginRenderEvent,
					ElledorPropertyEventId.RenderingEvent,
					ElledorPropertyEventId.EndRenderEvent
				};
			dict.Add(ElledorPropertyCategories.RenderEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.ExportingEvent,
					ElledorPropertyEventId.ExportedEvent
				};
			dict.Add(ElledorPropertyCategories.ExportEvents, ids);

			ids = new[]
				{
					ElledorPropertyEventId.PrintingEvent,
					ElledorPropertyEventId.PrintedEvent
				};
			dict.Add(ElledorPropertyCategories.PrintEvents, ids);

			// Report and component print events share the PrintEvents category but no ids, so that
			// category always drops out of a mixed intersection.
			TableEvents.Add(ElledorComponentId.ElledorReport, dict);
		}
		#endregion

        #region LoadEventTableCellRichText
        private static void LoadEventTableCellRichText()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();
			// Empty table, with the same effect as the data column loader.
			TableEvents.Add(ElledorComponentId.ElledorTableCellRichText, dict);
		}
		#endregion

        #region LoadEventChart
        private static void LoadEventChart()
		{
			var dict = new Dictionary<ElledorPropertyCategories, ElledorPropertyEventId[]>();
			// Empty table, with the same effect as the data column loader.
			TableEvents.Add(ElledorComponentId.ElledorChart, dict);
		}
		#endregion
        #endregion
        #endregion

        #region CreateProperties

        #region CreateSimpleProperties
        /// <summary>
        /// Builds the properties view from one object's category table. The table comes from
        /// comp.GetProperties on the first use of that component id and is cached in
        /// TableProperties. With isOpenExpander, every section is opened. Otherwise, except for
        /// data columns, a section opens when ElledorExpandedPropertyHelper.GetValue returns true
        /// for its category, up to three sections; ExpanderExpandedChanged writes that helper.
        /// </summary>
        private static void CreateSimpleProperties(ElledorPropertyGrid propertyGrid, IElledorPropertyGridObject comp, object[] objs, bool isOpenExpander)
        {
            if (!TableProperties.ContainsKey(comp.ComponentId))
                TableProperties.Add(comp.ComponentId, comp.GetProperties(propertyGrid, GetLevel()));

            // A null table is cached like any other, so later calls for that id also exit here
            // without calling GetProperties again.
            var prs = TableProperties[comp.ComponentId];
            if (prs == null) return;

            var mainPanel = new StackPanel();
            byte index = 1;
            // Counts sections opened automatically; once three are open, the rest stay collapsed
            // whatever the helper returns.
            int countAutoExpand = 0;
            // Each expander carries its category in Tag, which ExpanderExpandedChanged uses to
            // save the open state.
            foreach (var category in prs.Keys.Select(category => new PropertyGridExpander
                                                                      {
                                                                          Tag = category,
                                                                          Margin = new Thickness(0, 2, 0, 3),
                                                                          Header = string.Concat(index++, ". ", GetTextCategories(category)),
                                                                          Objs = objs,
                                                                          PropertyGrid = propertyGrid,
                                                                          BuildProperties = prs[category]
                                                                      }))
            {
                // The handler is attached before IsExpanderValue is set, so any ExpandedChanged
                // raised by that setter reaches it.
                category.ExpandedChanged += ExpanderExpandedChanged;
                mainPanel.Children.Add(category);
                if (isOpenExpander)
                    category.IsExpanderValue = true;
                else if (comp.ComponentId != ElledorComponentId.ElledorDataColumn)
                {
                    if (countAutoExpand < 3)
                    {
                        // index is read after the header has used and advanced it, so it equals 2
                        // for the first category and 3 for the second. Only the first section
                        // therefore passes true as the second argument.
                        if (ElledorExpandedPropertyHelper.GetValue((ElledorPropertyCategories)category.Tag, index == 2))
                        {
                            category.IsExpanderValue = true;
                            countAutoExpand++;
                        }
                    }
                }
            }

            propertyGrid.scrollViewer.Content = mainPanel;
        }
        #endregion

        #region CreateProperties
        /// <summary>
        /// Builds the properties view for several objects by intersecting their tables the same way
        /// CreateEvents intersects event ids. Here properties match by ObjectId rather than by
        /// reference, and the first object's property instance is the one kept. Tables not yet in
        /// TableProperties are loaded here for each component id.
        /// </summary>
        private static void CreateProperties(ElledorPropertyGrid propertyGrid, object[] objs)
        {
            var prsCat = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>[objs.Length];

            for (int index = 0; index < objs.Length; index++)
            {
                var comp = (IElledorPropertyGridObject)objs[index];
                if (!TableProperties.ContainsKey(comp.ComponentId))
                    TableProperties.Add(comp.ComponentId, comp.GetProperties(propertyGrid, GetLevel()));
                // Objects with the same component id share one cached table.
                prsCat[index] = TableProperties[comp.ComponentId];
            }

            var prs = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>();
            bool isContinue = false;
            // Only the first object's categories are considered; a category that only other
            // objects have never appears.
            foreach (ElledorPropertyCategories category in prsCat[0].Keys)
            {
                var propertiesList = new List<IElledorPropertyObject>();
                foreach (IElledorPropertyObject prop in prsCat[0][category])
                {
                    int indexObj = 1;
                    bool isContainsProp = true;
                    // Comparison starts at the second object and stops at the first one that lacks
                    // the property.
                    while (isContainsProp && indexObj < prsCat.Length)
                    {
                        if (!prsCat[indexObj].ContainsKey(category))
                        {
                            isContinue = true;
                            break;
                        }

                        isContainsProp = false;
                        {
                            IElledorPropertyObject[] properties = prsCat[indexObj][category];
                            int prIndex = 0;
                            while (prIndex < properties.Length)
                            {
                                // prIndex is advanced as the entry is read, so the continue moves
                                // to the next entry instead of repeating the same one.
                                ElledorPropertyObjectId tp = (properties[prIndex++]).ObjectId;
                                if (prop.ObjectId != tp) continue;

                                isContainsProp = true;
                                break;
                            }
                        }
                        indexObj++;
                    }
                    if (isContainsProp)
                    {
                        propertiesList.Add(prop);
                    }
                }

                // Example: if the first object's category lists ids A, B and C and the second
                // lists B and C, the section shows B and C. If the second object lacks the
                // category altogether, the category is dropped.
                if (isContinue || propertiesList.Count == 0)
                {
                    isContinue = false;
                    continue;
                }
                prs.Add(category, propertiesList.ToArray());
            }

            var mainPanel = new StackPanel();
            byte index1 = 1;
            int countAutoExpand = 0;
            // Auto-open here passes false as the second argument for every category, and at most
            // three sections open.
            foreach (var category in prs.Keys.Select(category => new PropertyGridExpander
                                                                      {
                                                                          Tag = category,
                                                                          Margin = new Thickness(0, 2, 0, 2),
                                                                          Header = string.Concat(index1++, ". ", GetTextCategories(category)),
                                                                          Objs = objs,
                                                                          PropertyGrid = propertyGrid,
                                                                          BuildProperties = prs[category]
                                                                      }))
            {
                category.ExpandedChanged += ExpanderExpandedChanged;
                mainPanel.Children.Add(category);

                if (countAutoExpand >= 3) continue;
                if (!ElledorExpandedPropertyHelper.GetValue((ElledorPropertyCategories)category.Tag, false)) continue;

                category.IsExpanderValue = true;
                countAutoExpand++;
            }

            propertyGrid.scrollViewer.Content = mainPanel;
        }
        #endregion

		#region ExpanderExpandedChanged
		/// <summary>
		/// Handles ExpandedChanged for property sections. It first saves the new open state for the
		/// category, on every change, so the next build can reopen the same sections. Rows are then
		/// built once, on the first change in either direction. A null property object is skipped,
		/// and each other one creates its control through GetProperty with the grid and selection
		/// stored on the expander. Those references are cleared afterwards, because the IsBuild
		/// guard stops any further build.
		/// </summary>
		private static void ExpanderExpandedChanged(object sender, EventArgs e)
		{
			PropertyGridExpander expander = (PropertyGridExpander)sender;

			// Expanders built here always carry their category in Tag; an untagged expander's
			// state is simply not recorded.
			if (expander.Tag != null)
				ElledorExpandedPropertyHelper.SetValue((ElledorPropertyCategories)expander.Tag, expander.IsExpanded);

			if (expander.IsBuild)
				return;

			expander.IsBuild = true;

			var property = new StackPanel();
			foreach (IElledorPropertyObject prop in expander.BuildProperties)
			{
				if (prop == null) 
					continue;

				object obj = prop.GetProperty(expander.PropertyGrid, expander.Objs);
				property.Children.Add(obj as UIElement);
			}

			expander.Content = property;
			expander.BuildProperties = null;
			expander.PropertyGrid = null;
			expander.Objs = null;
		}
		#endregion

        #endregion

        #region GetLocalizeProperty
        /// <summary>
        /// Display name for a property from the PropertyMain localization group. Falls back to the
        /// given name when localization is off or the lookup returns null.
        /// </summary>
        internal static string GetLocalizeProperty(string propertyName)
		{
			string retName;

			if (IsLocalizePropertyGrid)
			{
				retName = ElledorLocalization.Get("PropertyMain", propertyName);
				if (retName == null)
					retName = propertyName;
			}
			else
			{
				retName = propertyName;
			}
			return retName;
		}
		#endregion

        #region GetLocalizeEvent
        /// <summary>
        /// Same as GetLocalizeProperty, but for event names in the PropertyEvents group.
        /// </summary>
        internal static string GetLocalizeEvent(string propertyName)
		{
			string retName;

			if (IsLocalizePropertyGrid)
			{
				retName = ElledorLocalization.Get("PropertyEvents", propertyName);
				if (retName == null)
					retName = propertyName;
			}
			else
			{
				retName = propertyName;
			}
			return retName;
		}
        #endregion

        #region ShowError
        internal static void ShowError()
		{
		}
        #endregion

        #endregion
    }
}
