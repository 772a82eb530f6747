/*
 * Draws a text component, or a cross-tab cell, as a Grid in the designer. UpdateContent builds the
 * whole visual: the background, a TextBlock with font, margins, wrapping and direction, optional
 * HTML formatting or rotation, the border, a clip to the component bounds and the conditions
 * image. UpdateText refreshes only the inlines of that TextBlock, so it depends on UpdateContent
 * having created it. UpdateHighlightState adds or removes a red frame as the last child, and the
 * position methods move or resize the visual through the shared TranslateTransform.
 */
#region Using directives

using System;
using System.Linq;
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
using Stimulsoft.Report.Design.RT.Visuals.Helpers;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.CrossTab;
using Windows.UI.Xaml.Input;

#endregion

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
	internal sealed class ElledorTextVisual : Grid, IElledorDesignerVisualComponent
	{
		#region IElledorDesignerVisualComponent.Properties

		public ElledorComponent Component
		{
			get
			{
				return this.textComp;
			}
		}

		#endregion

		#region Fields
		
		private ElledorText textComp;
		/// <summary>
		/// The last highlight drawn; it is compared with the component's state so a frame is added
		/// or removed only when the state changes.
		/// </summary>
		private ElledorHighlightState highlightState = ElledorHighlightState.None;
		private TranslateTransform tt = new TranslateTransform();
        /// <summary>
        /// Created anew by each UpdateContent call and reused by UpdateText and by the rotation
        /// step.
        /// </summary>
        private TextBlock addText;

		#endregion

		#region Methods.IElledorDesignerVisualComponent

		/// <summary>
		/// Rebuilds the runs from GetTextForPaint and wraps them in an Underline when the font is
		/// underlined; unlike UpdateContent, it does not use a cross-tab cell's CellText.
		/// </summary>
		public void UpdateText()
		{
            this.addText.Inlines.Clear();

            if (this.textComp.Font.Underline)
            {
                var underline = new Underline();
                underline.Inlines.Add(this.textComp.GetTextForPaint());
                this.addText.Inlines.Add(underline);
            }
            else
                this.addText.Inlines.Add(this.textComp.GetTextForPaint());
		}

		public void UpdateHighlightState()
		{
			var nState = this.textComp.HighlightState;
			if (nState == this.highlightState) return;

			// A strong highlight is a red Border two pixels thick, appended on top of the other
			// children; any other state removes it.
			if (nState == ElledorHighlightState.Strong)
			{
				Border boundBox = new Border
				{
					BorderBrush = Brushes.Red,
					BorderThickness = new Thickness(2)
				};
				
				this.Children.Add(boundBox);
				this.highlightState = ElledorHighlightState.Strong;
			}
			else
			{
                // The frame is expected to be the last child, and that child is removed only if it
                // is a Border.
                var outline = this.Children[this.Children.Count - 1] as Windows.UI.Xaml.Controls.Border;

                if (outline != null)
                    this.Children.RemoveAt(this.Children.Count - 1);

                this.highlightState = ElledorHighlightState.None;
			}
		}

		public void UpdatePosition()
		{
            var rect = ElledorRoundHelper.GetPaintRectangle(this.textComp, this.textComp.Border.IsDefault);

			this.tt.X = rect.X;
			this.tt.Y = rect.Y;
		}

		public void UpdateClientRectangle()
		{
			var rect = ElledorRoundHelper.GetPaintRectangle(this.textComp, this.textComp.Border.IsDefault);

			this.tt.X = rect.X;
			this.tt.Y = rect.Y;

			this.Width = rect.Width;
			this.Height = rect.Height;

			// Clips drawing to the new size so that long or rotated text stays inside the
			// component.
			var clip = new RectangleGeometry();
            clip.Rect = new Windows.Foundation.Rect(0, 0, rect.Width, rect.Height);

			this.Clip = clip;
		}

		public void UpdateContent(bool clear)
		{
			if (clear) this.Children.Clear();
			
			var rect = ElledorRoundHelper.GetPaintRectangle(this.textComp, this.textComp.Border.IsDefault);

			this.tt.X = rect.X;
			this.tt.Y = rect.Y;

			this.Width = rect.Width;
			this.Height = rect.Height;

			// A transparent solid brush is shown in the designer as white at alpha 150.
			if (this.textComp.Brush is ElledorSolidBrush && ((ElledorSolidBrush)textComp.Brush).Color == Windows.UI.Colors.Transparent)
			{
                var color = Windows.UI.Color.FromArgb((byte)150, (byte)255, (byte)255, (byte)255);

                this.Background = new SolidColorBrush(color);
			}
			else
				this.Background = this.textComp.Brush.ToWinRTBrush();

			// The font size is scaled by 1.35 before rounding; for example, a 10 point font gives
			// 13.5, which is then passed to RoundD.
			this.addText = new TextBlock()
			{
                FontFamily = new FontFamily(this.textComp.Font.Name),
				FontSize = Stimulsoft.Base.RT.Helpers.ElledorRoundHelper.RoundD(this.textComp.Font.Size * 1.35d),
				Margin = ElledorMarginsHelper.MarginsToThickness(this.textComp.Margins, this.textComp.Page),
				Foreground = this.textComp.TextBrush.ToWinRTBrush()
			};

			if (this.textComp.WordWrap)
				this.addText.TextWrapping = Windows.UI.Xaml.TextWrapping.Wrap;

			if (this.textComp.TextOptions.RightToLeft)
				this.addText.FlowDirection = Windows.UI.Xaml.FlowDirection.RightToLeft;

			// A cross field inside a cross tab shows its CellText; every other text component uses
			// GetTextForPaint.
			var text = (this.textComp is ElledorCrossField && this.textComp.Parent is ElledorCrossTab) ? ((ElledorCrossField)this.textComp).CellText : textComp.GetTextForPaint();

            // With HTML tags enabled, the helper fills addText, and the italic, bold, underline
            // and canvas steps below are skipped.
            if (this.textComp.AllowHtmlTags)
            {
                ElledorTextRendererHelper.DrawHtmltags(ref addText, this.textComp, text);

                this.Children.Add(addText);
            }
            else
            {
                if (this.textComp.Font.Italic)
                    addText.FontStyle = Windows.UI.Text.FontStyle.Italic;

                if (this.textComp.Font.Bold)
                    addText.FontWeight = Windows.UI.Text.FontWeights.Bold;

                if (this.textComp.Font.Underline)
                {
                    var underline = new Underline();
                    underline.Inlines.Add(text);
                    this.addText.Inlines.Add(underline);
                }
                else
                    addText.Inlines.Add(text);

                // For a nonzero angle, the TextBlock goes into a square Canvas whose side is the
                // larger of width and height; for example, 100 by 40 gives 100 by 100, which
                // leaves room for the rotation.
                if (this.textComp.Angle == 0f)
                {
                    this.Children.Add(addText);
                }
                else
                {
                    var canvas = new Canvas();
                    canvas.Children.Add(addText);
                    canvas.Width = Math.Max(rect.Width, rect.Height);
                    canvas.Height = canvas.Width;

                    this.Children.Add(canvas);
                }
            }

            // Measured against a very large size to get the unwrapped width; at 90 or 270 degrees
            // that width is capped at the rectangle height, and at 180 degrees at the rectangle
            // width.
            this.addText.Measure(new Windows.Foundation.Size(9999d, 9999d));

            if ((this.textComp.Angle == 270f || this.textComp.Angle == 90f) && this.addText.ActualWidth > rect.Height)
            {
                this.addText.Width = rect.Height;
            }
            else if (this.textComp.Angle == 180f && this.addText.ActualWidth > rect.Width)
            {
                this.addText.Width = rect.Width;
            }

			// The rotation transform is applied after the width cap, so the capped width is
			// already in place when the helper runs.
			addText.RenderTransform = ElledorRotateComponentHelper.RotateTextComponent(rect, ref addText, this.textComp);

			if (this.textComp.Border.Side != ElledorBorderSides.None)
				ElledorBorderHelper.SetBorder(this.textComp.Border, this, rect, false);
			else
				ElledorBorderHelper.SetNoBorder(this);

			var clip = new RectangleGeometry();
            clip.Rect = new Windows.Foundation.Rect(0, 0, rect.Width, rect.Height);

			this.Clip = clip;

            // The conditions image is added after the text and the border, as the last step of
            // UpdateContent.
            ElledorPaintVisualComponentHelper.DrawConditionsImage(this, this.textComp.Conditions);
		}

		#endregion

		#region ctor

		public ElledorTextVisual(ElledorComponent comp)
		{
			this.textComp = (ElledorText)comp;
			// UpdateContent sets X and Y on tt before the transform is attached; the result is the
			// same either way, because tt is the same object.
			this.UpdateContent(false);

			this.RenderTransform = this.tt;
		}

		#endregion
	}
}
