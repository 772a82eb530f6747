/*
 * Maps a report component to the XAML visual the designer shows for it, choosing the visual class
 * by the component's ComponentId alone. Many ids share one visual. Every band type and the table
 * use the band visual, and the cross bands share one cross visual. Clone, container and panel
 * share the container visual, and cross-tab cells, table cells and plain text all use the text
 * visual. Each visual is built from the component itself and is returned with hit testing turned
 * off.
 */
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.Design.RT.Visuals.Designer;
using Stimulsoft.Report.Components;
using ElledorComponentId = Stimulsoft.Report.ElledorComponentId;
using Windows.UI.Xaml;

namespace Stimulsoft.Report.Design.RT.Visuals.Helpers
{
	internal static class ElledorDesignerVisualComponentHelper
	{
		#region methods		

		/// <summary>
		/// Returns null for any ComponentId not listed, so callers must handle a missing visual;
		/// the component passed in goes unchanged to the chosen visual's constructor.
		/// </summary>
		public static UIElement GetDesignerVisualComponent(ElledorComponent comp)
		{
			UIElement result = null;

			switch (comp.ComponentId)
			{
				case ElledorComponentId.ElledorBarCode:
					result = new ElledorBarCodeVisual(comp);
					break;
				
				case ElledorComponentId.ElledorChart:
					result = new ElledorChartVisual(comp);
					break;

				case ElledorComponentId.ElledorCheckBox:
					result = new ElledorCheckBoxVisual(comp);
					break;

				// Table is grouped with the bands, so a table is drawn with the band visual rather
				// than a visual of its own.
				case ElledorComponentId.ElledorChildBand:
				case ElledorComponentId.ElledorColumnFooterBand:
				case ElledorComponentId.ElledorColumnHeaderBand:
				case ElledorComponentId.ElledorDataBand:
				case ElledorComponentId.ElledorEmptyBand:
				case ElledorComponentId.ElledorFooterBand:
				case ElledorComponentId.ElledorGroupFooterBand:
				case ElledorComponentId.ElledorGroupHeaderBand:
				case ElledorComponentId.ElledorHeaderBand:
				case ElledorComponentId.ElledorHierarchicalBand:
				case ElledorComponentId.ElledorOverlayBand:
				case ElledorComponentId.ElledorPageFooterBand:
				case ElledorComponentId.ElledorPageHeaderBand:
				case ElledorComponentId.ElledorReportSummaryBand:
				case ElledorComponentId.ElledorReportTitleBand:
				case ElledorComponentId.ElledorTable:
					result = new ElledorBandVisual(comp);
					break;

				// Cross bands are kept apart from the other bands and get ElledorCrossBandVisual.
				case ElledorComponentId.ElledorCrossDataBand:
				case ElledorComponentId.ElledorCrossFooterBand:
				case ElledorComponentId.ElledorCrossGroupFooterBand:
				case ElledorComponentId.ElledorCrossGroupHeaderBand:			 
				case ElledorComponentId.ElledorCrossHeaderBand:
					result = new ElledorCrossBandVisual(comp);
					break;

				case ElledorComponentId.ElledorSubReport:
					result = new ElledorSubReportVisual(comp);
					break;

				case ElledorComponentId.ElledorCrossTab:
					result = new ElledorCrossTabVisual(comp);
					break;

				case ElledorComponentId.ElledorClone:
				case ElledorComponentId.ElledorContainer:		
				case ElledorComponentId.ElledorPanel:
					result = new ElledorContainerVisual(comp);
					break;

				case ElledorComponentId.ElledorHorizontalLinePrimitive:
					result = new ElledorHorizontalLinePrimitiveVisual(comp);
					break;

				case ElledorComponentId.ElledorImage:
					result = new ElledorImageVisual(comp);
					break;

				case ElledorComponentId.ElledorRichText:
					result = new ElledorRichTextVisual(comp);
					break;

				case ElledorComponentId.ElledorRoundedRectanglePrimitive:
					result = new ElledorRoundedRectanglePrimitiveVisual(comp);
					break;

				case ElledorComponentId.ElledorRectanglePrimitive:
					result = new ElledorRectanglePrimitiveVisual(comp);
					break;

				case ElledorComponentId.ElledorShape:
					result = new ElledorShapeVisual(comp);
					break;

				// Cross-tab cells, table cells and the cross summary header all render through the
				// same text visual as a plain text component.
				case ElledorComponentId.ElledorCrossColumn:
				case ElledorComponentId.ElledorCrossColumnTotal:
				case ElledorComponentId.ElledorCrossRow:
				case ElledorComponentId.ElledorCrossRowTotal:
				case ElledorComponentId.ElledorCrossSummary:		
				case ElledorComponentId.ElledorCrossTitle:
				case ElledorComponentId.ElledorTableCell:
				case ElledorComponentId.ElledorText:				
				case ElledorComponentId.ElledorCrossSummaryHeader:
					result = new ElledorTextVisual(comp);
					break;

				case ElledorComponentId.ElledorTextInCells:
					result = new ElledorTextInCellsVisual(comp);
					break;		

				case ElledorComponentId.ElledorVerticalLinePrimitive:
					result = new ElledorVerticalLinePrimitiveVisual(comp);
					break;

				case ElledorComponentId.ElledorZipCode:
					result = new ElledorZipCodeVisual(comp);
					break;			
			}
			// Hit testing is turned off so the visual does not take pointer input; the null check
			// covers ids that matched no case.
			if (result != null) result.IsHitTestVisible = false;
			return result;
		}
		#endregion
	}
}
