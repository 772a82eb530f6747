/*
 * Displays container-like components in the designer as a Grid positioned by a TranslateTransform.
 * UpdateContent sizes the Grid from the paint rectangle, fills the background and centers the
 * component name in gray. It then applies the border, draws columns and the conditions icon, and
 * adds a dashed gray outline last. UpdatePosition only moves the Grid, while UpdateClientRectangle
 * moves it, resizes it and redraws the columns.
 */
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Visuals.Helpers;
using Stimulsoft.Report.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
	internal sealed class ElledorContainerVisual : Grid, IElledorDesignerVisualComponent
	{
		internal ElledorPanelEx canvasPageColumns;

		#region DependencyProperties		
		private readonly ElledorComponent comp;
		
		public ElledorComponent Component
		{
			get
			{
				return comp;
			}
		}

		#endregion

		#region Fields
		private readonly TranslateTransform tt = new TranslateTransform();
		#endregion

        #region Methods

        /// <summary>
        /// Both fields are replaced with new elements on every UpdateContent call.
        /// </summary>
        private TextBlock tbName;
		private Rectangle border;

		public void UpdateHighlightState()
		{
		}

		public void UpdatePosition()
		{
			var container = comp as ElledorContainer;

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(container,
				container.Border.IsDefault);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;
		}

		public void UpdateClientRectangle()
		{
			var container = comp as ElledorContainer;

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(container,
				container.Border.IsDefault);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;

			this.Width = newRectangle.Width;
			this.Height = newRectangle.Height;

			// The cast yields null when comp is not an ElledorPanel, and DrawColumns receives that
			// value as it is.
			ElledorBandVisualHelper.DrawColumns(this, comp as ElledorPanel);
		}

		public void UpdateContent(bool clear)
		{
			var container = comp as ElledorContainer;
			if (clear) Children.Clear();

			#region TextBlock
			tbName = new TextBlock();
			#endregion

			
			// A gray outline whose dashes and gaps are each 5 stroke thicknesses long, sized to
			// the paint rectangle below.
			border = new Rectangle
			{
				Stroke = new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)),

			    StrokeDashArray = new DoubleCollection { 5, 5 }
			};

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(
				container, container.Border.IsDefault);
			border.Width = newRectangle.Width;
			border.Height = newRectangle.Height;
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;

			this.Width = newRectangle.Width;
			this.Height = newRectangle.Height;

            // A transparent solid brush is replaced by a fill at alpha 150 so the area stays
            // visible: light gray for the horizontal line primitive id, white for every other
            // component.
            if (container.Brush is ElledorSolidBrush && ((ElledorSolidBrush)container.Brush).Color == Colors.Transparent)
            {
                Color fillColor = this.comp.ComponentId == ElledorComponentId.ElledorHorizontalLinePrimitive
                    ? Color.FromArgb(150, 245, 245, 245)
                    : Color.FromArgb(150, 255, 255, 255);
                this.Background = new SolidColorBrush(fillColor);
            }
            else
            {
                Background = container.Brush.ToWinRTBrush();
            }

			// The label shows the component's name at FontSize 16 in gray, centered in the Grid.
			tbName.Text = this.comp.Name;
			tbName.FontSize = 16;
			tbName.Foreground = new SolidColorBrush(Colors.Gray);
			
			tbName.VerticalAlignment = VerticalAlignment.Center;
			tbName.HorizontalAlignment = HorizontalAlignment.Center;
			
			Children.Add(tbName);

			if (container.Border.Side != ElledorBorderSides.None)
			{
				ElledorBorderHelper.SetBorder(container.Border, this, newRectangle, false);
			}
			else
			{
			    ElledorBorderHelper.SetNoBorder(this);
			}

			ElledorBandVisualHelper.DrawColumns(this, comp as ElledorPanel);
			ElledorPaintVisualComponentHelper.DrawConditionsImage(this, comp.Conditions, false);
			// Added last so that, since a Grid draws later children on top, the dashed outline
			// lies above the label, border, columns and conditions icon.
			Children.Add(border);
		}
        #endregion
		
        #region ctor
		public ElledorContainerVisual(ElledorComponent comp)
		{
			this.comp = comp;
			// The transform is installed before UpdateContent so its offsets apply at once; clear
			// is false because no children exist yet.
			this.RenderTransform = tt;

			this.UpdateContent(false);
		}
        #endregion
	}
}
