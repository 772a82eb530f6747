/*
 * Builds the catalogue of chart series types offered by the series picker, grouped under localized
 * category names. GetGroupsByCategory registers each series type with its category name, category
 * index, untranslated title and the chart type to create. It then sorts by index, groups by
 * category name and wraps each group in a keyed list. ElledorSeriesItemCollection is the flat
 * store those registrations go into. ElledorGroupInfoList carries one group's items plus its
 * header key.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base.Localization;
#endregion

namespace Stimulsoft.Report.Design.RT.Chart
{
	internal static class ElledorSeriesData
	{		
		/// <summary>
		/// One group of the picker: the list holds the group's series items, and Key holds the
		/// localized category name that heads them.
		/// </summary>
		internal class ElledorGroupInfoList : List<ElledorSeriesItem>
		{
			public string Key { get; set; }

			/// <summary>
			/// Hides List's struct enumerator with one typed as the generic interface; it still
			/// walks the same items in the same order.
			/// </summary>
			public new IEnumerator<ElledorSeriesItem> GetEnumerator()
			{
				return base.GetEnumerator();
			}
        }

        public static List<ElledorGroupInfoList> GetGroupsByCategory()
        {
			// Position in this array is the category index passed to each Add below. Reordering
			// entries here therefore also changes which header a series falls under and the order
			// of the groups.
			string[] categories = 
			{
				ElledorLocalization.Get("Chart", "ClusteredColumn", true),
				ElledorLocalization.Get("Chart", "Line", true),
				ElledorLocalization.Get("Chart", "Area", true),
                ElledorLocalization.Get("Chart", "Range", true),

				ElledorLocalization.Get("Chart", "ClusteredBar", true),
				ElledorLocalization.Get("Chart", "Scatter", true),
				
				ElledorLocalization.Get("Chart", "Pie", true),
				ElledorLocalization.Get("Chart", "Radar", true),
				ElledorLocalization.Get("Chart", "Funnel", true),

				ElledorLocalization.Get("Chart", "Financial", true),
				ElledorLocalization.GetEx("FormColorBoxPopup", "Others")
			};

			ElledorSeriesItemCollection seriesItemCollection = new ElledorSeriesItemCollection();

            // Each call passes both the category string and its index: the index sets the group
            // order and the string sets group membership. The title is both the localization key
            // and the image file name.
            seriesItemCollection.Add(categories[0], 0, "ClusteredColumn", typeof(Stimulsoft.Report.Chart.ElledorClusteredColumnSeries));
            seriesItemCollection.Add(categories[0], 0, "StackedColumn", typeof(Stimulsoft.Report.Chart.ElledorStackedColumnSeries));
            seriesItemCollection.Add(categories[0], 0, "FullStackedColumn", typeof(Stimulsoft.Report.Chart.ElledorFullStackedColumnSeries));

            seriesItemCollection.Add(categories[1], 1, "Line", typeof(Stimulsoft.Report.Chart.ElledorLineSeries));
            seriesItemCollection.Add(categories[1], 1, "StackedLine", typeof(Stimulsoft.Report.Chart.ElledorStackedLineSeries));
            seriesItemCollection.Add(categories[1], 1, "FullStackedLine", typeof(Stimulsoft.Report.Chart.ElledorFullStackedLineSeries));
            seriesItemCollection.Add(categories[1], 1, "Spline", typeof(Stimulsoft.Report.Chart.ElledorSplineSeries));
            seriesItemCollection.Add(categories[1], 1, "StackedSpline", typeof(Stimulsoft.Report.Chart.ElledorStackedSplineSeries));
            seriesItemCollection.Add(categories[1], 1, "FullStackedSpline", typeof(Stimulsoft.Report.Chart.ElledorFullStackedSplineSeries));
            seriesItemCollection.Add(categories[1], 1, "SteppedLine", typeof(Stimulsoft.Report.Chart.ElledorSteppedLineSeries));
                
            seriesItemCollection.Add(categories[2], 2, "Area", typeof(Stimulsoft.Report.Chart.ElledorAreaSeries));
            seriesItemCollection.Add(categories[2], 2, "StackedArea", typeof(Stimulsoft.Report.Chart.ElledorStackedAreaSeries));
            seriesItemCollection.Add(categories[2], 2, "FullStackedArea", typeof(Stimulsoft.Report.Chart.ElledorFullStackedAreaSeries));
            seriesItemCollection.Add(categories[2], 2, "SplineArea", typeof(Stimulsoft.Report.Chart.ElledorSplineAreaSeries));
            seriesItemCollection.Add(categories[2], 2, "StackedSplineArea", typeof(Stimulsoft.Report.Chart.ElledorStackedSplineAreaSeries));
            seriesItemCollection.Add(categories[2], 2, "FullStackedSplineArea", typeof(Stimulsoft.Report.Chart.ElledorFullStackedSplineAreaSeries));
            seriesItemCollection.Add(categories[2], 2, "SteppedArea", typeof(Stimulsoft.Report.Chart.ElledorSteppedAreaSeries));

            seriesItemCollection.Add(categories[3], 3, "Range", typeof(Stimulsoft.Report.Chart.ElledorRangeSeries));
            seriesItemCollection.Add(categories[3], 3, "SplineRange", typeof(Stimulsoft.Report.Chart.ElledorSplineRangeSeries));
            seriesItemCollection.Add(categories[3], 3, "SteppedRange", typeof(Stimulsoft.Report.Chart.ElledorSteppedRangeSeries));
            seriesItemCollection.Add(categories[3], 3, "RangeBar", typeof(Stimulsoft.Report.Chart.ElledorRangeBarSeries));

            seriesItemCollection.Add(categories[4], 4, "ClusteredBar", typeof(Stimulsoft.Report.Chart.ElledorClusteredBarSeries));
            seriesItemCollection.Add(categories[4], 4, "StackedBar", typeof(Stimulsoft.Report.Chart.ElledorStackedBarSeries));
            seriesItemCollection.Add(categories[4], 4, "FullStackedBar", typeof(Stimulsoft.Report.Chart.ElledorFullStackedBarSeries));

            seriesItemCollection.Add(categories[5], 5, "Scatter", typeof(Stimulsoft.Report.Chart.ElledorScatterSeries));
            seriesItemCollection.Add(categories[5], 5, "ScatterLine", typeof(Stimulsoft.Report.Chart.ElledorScatterLineSeries));
            seriesItemCollection.Add(categories[5], 5, "ScatterSpline", typeof(Stimulsoft.Report.Chart.ElledorScatterSplineSeries));

            seriesItemCollection.Add(categories[6], 6, "Pie", typeof(Stimulsoft.Report.Chart.ElledorPieSeries));

            seriesItemCollection.Add(categories[7], 7, "RadarPoint", typeof(Stimulsoft.Report.Chart.ElledorRadarPointSeries));
            seriesItemCollection.Add(categories[7], 7, "RadarLine", typeof(Stimulsoft.Report.Chart.ElledorRadarLineSeries));
            seriesItemCollection.Add(categories[7], 7, "RadarArea", typeof(Stimulsoft.Report.Chart.ElledorRadarAreaSeries));

            seriesItemCollection.Add(categories[8], 8, "Funnel", typeof(Stimulsoft.Report.Chart.ElledorFunnelSeries));
            seriesItemCollection.Add(categories[8], 8, "FunnelWeightedSlices", typeof(Stimulsoft.Report.Chart.ElledorFunnelWeightedSlicesSeries));

            seriesItemCollection.Add(categories[9], 9, "Candlestick", typeof(Stimulsoft.Report.Chart.ElledorCandlestickSeries));
            seriesItemCollection.Add(categories[9], 9, "Stock", typeof(Stimulsoft.Report.Chart.ElledorStockSeries));
            
            // The last group collects the remaining types under a label looked up outside the
            // Chart section. In total 38 series are registered in 11 categories.
            seriesItemCollection.Add(categories[10], 10, "Gantt", typeof(Stimulsoft.Report.Chart.ElledorGanttSeries));
            seriesItemCollection.Add(categories[10], 10, "Doughnut", typeof(Stimulsoft.Report.Chart.ElledorDoughnutSeries));
            seriesItemCollection.Add(categories[10], 10, "Bubble", typeof(Stimulsoft.Report.Chart.ElledorBubbleSeries));

            List<ElledorGroupInfoList> groups = new List<ElledorGroupInfoList>();
            // OrderBy is stable, and GroupBy yields groups in the order their keys first appear.
            // Groups therefore come out as indices 0 to 10, and items keep their Add order within
            // a group. Grouping is by the localized string, so if two category names translated to
            // the same text, their items would merge into one group at the position of the lower
            // index.
            var query = from item in seriesItemCollection
                        orderby item.CategoryIndex
                        group item by item.Category
                            into g
                            select new { GroupName = g.Key, Items = g };

            foreach (var group in query)
            {
                // Copies each grouping into a keyed list; ElledorSeriesControl.BuildAsync uses the
                // result as the source of its grouped view.
                var info = new ElledorGroupInfoList{ Key = group.GroupName };
                info.AddRange(group.Items);
                groups.Add(info);
            }
            return groups;
        }
    }

    /// <summary>
    /// Flat store of series items kept in insertion order; enumeration simply walks ItemCollection.
    /// </summary>
    internal class ElledorSeriesItemCollection : IEnumerable<ElledorSeriesItem>
	{
        public System.Collections.Generic.IEnumerator<ElledorSeriesItem> GetEnumerator()
		{
			return this.ItemCollection.GetEnumerator();
		}

		/// <summary>
		/// Non-generic enumeration forwards to the generic one, so both see the same items.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

        /// <summary>
        /// Builds the item from its parts and appends it. Duplicates are not checked, so
        /// registering a title twice shows it twice.
        /// </summary>
        public void Add(string category, int categoryIndex, string title, Type type)
		{
            var item = new ElledorSeriesItem(category, categoryIndex, title, type);                
			this.ItemCollection.Add(item);				
        }

        /// <summary>
        /// Public field, so items can also be added to it directly without going through Add.
        /// </summary>
        public ObservableCollection<ElledorSeriesItem> ItemCollection = new ObservableCollection<ElledorSeriesItem>();                    
    }
}
