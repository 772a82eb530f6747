/*
 * Shows a rich text component on the designer surface as a placeholder Grid: a tinted background
 * and two fixed red lines of small text stacked in the top-left corner. Its position comes from a
 * TranslateTransform that every update method sets from the paint rectangle origin.
 * UpdateClientRectangle and UpdateContent also copy the rectangle's size. The component's own text
 * is not read anywhere in the file.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;
using Windows.UI;


namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
    internal sealed class ElledorRichTextVisual : Grid, IElledorDesignerVisualComponent
    {
        #region Properties

        public ElledorComponent Component
        {
            get
            {
                return comp;
            }
        }

        private readonly TranslateTransform tt = new TranslateTransform();
        #endregion

        #region Methods
        private readonly ElledorComponent comp;

        /// <summary>
        /// Content is built in the constructor with clear false, as the grid starts empty.
        /// </summary>
        public ElledorRichTextVisual(ElledorComponent comp)
        {
            this.comp = comp;

            this.RenderTransform = tt;
            UpdateContent(false);
        }

        public void UpdateHighlightState()
        {
        }

        public void UpdatePosition()
        {
            var baseRect = (ElledorRichText)comp;
            var rect = baseRect.GetPaintRectangle(baseRect.Border.IsDefault);
            tt.X = rect.X;
            tt.Y = rect.Y;
        }

        public void UpdateClientRectangle()
        {
            var baseRect = (ElledorRichText)comp;
            var rect = baseRect.GetPaintRectangle(baseRect.Border.IsDefault);
            tt.X = rect.X;
            tt.Y = rect.Y;

            this.Width = rect.Width;
            this.Height = rect.Height;
        }

        public void UpdateContent(bool clear)
        {
            var richText = (ElledorRichText)comp;
            if (clear) this.Children.Clear();
            var rect = richText.GetPaintRectangle(richText.Border.IsDefault);
            tt.X = rect.X;
            tt.Y = rect.Y;
            this.Width = rect.Width;
            this.Height = rect.Height;

            // A transparent back color is replaced by white at alpha 150 of 255, about 59 percent
            // opacity, so the area is visibly shaded. Any other color is used as is.
            if (richText.BackColor == Windows.UI.Colors.Transparent)
            {
                var color = Windows.UI.Color.FromArgb(150, 255, 255, 255);
                this.Background = new SolidColorBrush(color);
            }
            else
            {
                this.Background = new SolidColorBrush(richText.BackColor);
            }


            var title1 = new TextBlock
            {
                Text = "RichText.",
                FontSize = 10,
                Foreground = Windows.UI.Xaml.Media.Brushes.Red
            };

            var title2 = new TextBlock
            {
                Text = "Not implemented.",
                FontSize = title1.FontSize,
                Foreground = Windows.UI.Xaml.Media.Brushes.Red
            };

            // The panel's 2-unit margin keeps both lines off the component's edges, and the second
            // line reuses the first line's font size so the two always match.
            var sp = new StackPanel();
            sp.Margin = new Thickness(2);
            sp.Children.Add(title1);
            sp.Children.Add(title2);

            this.Children.Add(sp);
        }

        #endregion
    }
}
