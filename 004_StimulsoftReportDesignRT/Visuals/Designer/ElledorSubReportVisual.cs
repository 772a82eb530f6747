/*
 * Draws a subreport component on the design surface as a Grid that a shared TranslateTransform
 * places on the page. The constructor attaches the transform and builds the content once.
 * UpdatePosition only moves the visual, UpdateClientRectangle also resizes it, and UpdateContent
 * rebuilds the background, border, name label, conditions image and dashed outline. All three take
 * their geometry from the same paint rectangle, which is computed from the component and from
 * whether its border is the default, so position and size stay consistent.
 */
#region Using directives

using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Base.RT.Extensions;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.CrossTab;
using Windows.UI.Xaml.Input;
using Windows.UI.Text;
using Stimulsoft.Report.Design.RT.Visuals.Helpers;

#endregion

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
	internal sealed class ElledorSubReportVisual : Grid, IElledorDesignerVisualComponent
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
		
		private TextBlock textBoxName;
		private Rectangle border;
		private readonly ElledorComponent comp;
		/// <summary>
		/// Shared by every update method: moving the visual means changing X and Y on this
		/// transform rather than replacing RenderTransform.
		/// </summary>
		private readonly TranslateTransform tt = new TranslateTransform();

		#endregion

		#region Methods.IElledorDesignerVisualComponent

		/// <summary>
		/// Empty, so no highlight is drawn for subreports.
		/// </summary>
		public void UpdateHighlightState()
		{ }

		/// <summary>
		/// Moves the visual without resizing or rebuilding it, so it does less work when only the
		/// location changed.
		/// </summary>
		public void UpdatePosition()
		{
			var subreport = (ElledorSubReport)this.comp;
			var rect = ElledorRoundHelper.GetPaintRectangle(subreport, subreport.Border.IsDefault);

			this.tt.X = rect.X;
			this.tt.Y = rect.Y;
		}

		public void UpdateClientRectangle()
		{
			var subreport = (ElledorSubReport)this.comp;
			var rect = ElledorRoundHelper.GetPaintRectangle(subreport, subreport.Border.IsDefault);

			this.tt.X = rect.X;
			this.tt.Y = rect.Y;

			this.Width = rect.Width;
			this.Height = rect.Height;
		}

		public void UpdateContent(bool clear)
		{
			var subreport = (ElledorSubReport)this.comp;

			// When clear is false, as in the constructor call, existing children are kept, so
			// another call without clear would add a second label and outline.
			if (clear) this.Children.Clear();

			this.textBoxName = new TextBlock();
			var rect = ElledorRoundHelper.GetPaintRectangle(subreport, subreport.Border.IsDefault);

			// Grey dashed outline with 3 on and 3 off; UpdateContent adds it last so it draws
			// above the label and the conditions image.
			this.border = new Rectangle { Stroke = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 128, 128, 128)), StrokeDashArray = new DoubleCollection { 3, 3 } };

			this.tt.X = rect.X;
			this.tt.Y = rect.Y;

			this.Width = rect.Width;
			this.Height = rect.Height;

			// A fully transparent solid brush is replaced by white at alpha 230 so the placeholder
			// stays visible in the designer; any other brush is converted unchanged.
			if (subreport.Brush is ElledorSolidBrush && ((ElledorSolidBrush)subreport.Brush).Color == Windows.UI.Colors.Transparent)
			{
				var color = Windows.UI.Colors.White;
				color.A = 230;

				this.Background = new SolidColorBrush(color);
			}
			else
				this.Background = subreport.Brush.ToWinRTBrush();

			if (subreport.Border.Side != ElledorBorderSides.None)
				ElledorBorderHelper.SetBorder(subreport.Border, this, rect, false);
			else
				ElledorBorderHelper.SetNoBorder(this);

			// Two lines of text: the component name, then the localized label with the target page
			// name, or the localized not-assigned text when no page is set.
			var text = string.Format("{0}\n{1}:{2}",
				subreport.Name,
				ElledorLocalization.Get("PropertyMain", "SubReportPage"),
				subreport.SubReportPage != null ? subreport.SubReportPage.Name : ElledorLocalization.Get("Report", "NotAssigned"));

            textBoxName.Text = text;
			textBoxName.FontSize = 16;
			textBoxName.TextAlignment = Windows.UI.Xaml.TextAlignment.Center;
			textBoxName.Foreground = new SolidColorBrush(Colors.Gray);

			this.textBoxName.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Center;
			this.textBoxName.VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center;

			this.Children.Add(this.textBoxName);

			ElledorPaintVisualComponentHelper.DrawConditionsImage(this, this.comp.Conditions);

			this.Children.Add(this.border);
		}

		#endregion

		#region ctor

		public ElledorSubReportVisual(ElledorComponent comp)
		{
			this.comp = comp;

			this.RenderTransform = this.tt;
			this.UpdateContent(false);
		}
		#endregion
	}
}
