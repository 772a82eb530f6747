/*
 * Draws a text-in-cells component as a Grid that a TranslateTransform places on the page. It
 * offers three levels of update: position only, position and size, and a full rebuild. The full
 * rebuild passes the cell drawing to ElledorTextInCellsHelper, giving it the paint rectangle and
 * this grid as the target, then adds the conditions image on top.
 */
#region Using directives

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.Design.RT.Visuals.Helpers;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base.Drawing;

#endregion

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
	internal sealed class ElledorTextInCellsVisual : Grid, IElledorDesignerVisualComponent
	{
		#region IElledorDesignerVisualComponent.Properties

		public ElledorComponent Component
		{
			get
			{
				return this.comp;
			}
		}

		#endregion

		#region Fields
		private readonly ElledorComponent comp;
		/// <summary>
		/// Assigned as RenderTransform in the constructor; later updates change only its X and Y.
		/// </summary>
		private readonly TranslateTransform tt = new TranslateTransform();

		#endregion

		#region Methods.IElledorDesignerVisualComponent

		/// <summary>
		/// Empty, so no highlight is drawn for this component.
		/// </summary>
		public void UpdateHighlightState()
		{ }

		public void UpdatePosition()
		{
			var elledorTextInCells = (ElledorTextInCells)this.comp;
			var rect = ElledorRoundHelper.GetPaintRectangle(elledorTextInCells, elledorTextInCells.Border.IsDefault);

			this.tt.X = rect.X;
			this.tt.Y = rect.Y;
		}

		public void UpdateClientRectangle()
		{
			var elledorTextInCells = (ElledorTextInCells)this.comp;
			var rect = ElledorRoundHelper.GetPaintRectangle(elledorTextInCells, elledorTextInCells.Border.IsDefault);

			this.tt.X = rect.X;
			this.tt.Y = rect.Y;

			this.Width = rect.Width;
			this.Height = rect.Height;
		}

		public void UpdateContent(bool clear)
		{
			var elledorTextInCells = (ElledorTextInCells)this.comp;

			// Children are removed only when clear is true, so the constructor's first call, with
			// clear false, starts from an empty grid.
			if (clear) this.Children.Clear();

			var rect = ElledorRoundHelper.GetPaintRectangle(elledorTextInCells, elledorTextInCells.Border.IsDefault);
			this.tt.X = rect.X;
			this.tt.Y = rect.Y;

			this.Width = rect.Width;
			this.Height = rect.Height;

			// The size is set before this call so the helper draws within the final bounds, and
			// the conditions image is added after it so it renders over the cells.
			ElledorTextInCellsHelper.DrawTextInCells(elledorTextInCells, rect, this);

			ElledorPaintVisualComponentHelper.DrawConditionsImage(this, this.comp.Conditions);
		}		

		#endregion

		#region ctor

		public ElledorTextInCellsVisual(ElledorComponent comp)
		{
			this.comp = comp;

			this.RenderTransform = this.tt;
			this.UpdateContent(false);
		}

		#endregion
	}
}
