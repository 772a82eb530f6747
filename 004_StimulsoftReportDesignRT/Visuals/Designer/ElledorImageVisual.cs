/*
 * Renders a report image component on the designer surface as a Grid holding the picture, a small
 * caption naming the image's source, a background and a border. The constructor attaches one
 * TranslateTransform as the grid's RenderTransform. Every update method writes the paint rectangle
 * origin into that transform, so moving the grid never needs a rebuild. UpdatePosition only moves
 * the grid, UpdateClientRectangle moves and resizes it, and UpdateContent rebuilds all children,
 * creating the caption before UpdateImagePath fills it.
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
using Windows.Foundation;
using Windows.UI;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
    internal sealed class ElledorImageVisual : Grid, IElledorDesignerVisualComponent
    {
        #region Properties

        public ElledorComponent Component
        {
            get
            {
                return comp;
            }
        }

        /// <summary>
        /// Recreated on every UpdateContent call; the previous instance leaves the grid only when
        /// clear is true.
        /// </summary>
        private Image addImage = null;

        private readonly TranslateTransform tt = new TranslateTransform();

        private TextBlock imagePath = null;
        #endregion

        #region Methods
        private readonly ElledorComponent comp;


        /// <summary>
        /// Takes the first source that is set, in the order data column, image URL, file, image
        /// data, and writes "name: value" with a localized property name. URL and data expressions
        /// go through PackExpression first. With no source set, the caption becomes empty.
        /// imagePath must already exist, so UpdateContent calls this only after creating the
        /// TextBlock.
        /// </summary>
        private void UpdateImagePath(ElledorImage image)
        {
            var res = string.Empty;

            string name = null;
            string value = null;

            if (!string.IsNullOrEmpty(image.DataColumn))
            {
                name = ElledorLocalization.Get("PropertyMain", "DataColumn", true);
                value = image.DataColumn;
            }
            else if (image.ImageURL != null && !string.IsNullOrEmpty(image.ImageURL.Value))
            {
                name = ElledorLocalization.Get("PropertyMain", "ImageURL", true);
                value = ElledorExpressionPacker.PackExpression(image.ImageURL.Value, image.Report.Designer, true);
            }
            else if (!string.IsNullOrEmpty(image.File))
            {
                name = ElledorLocalization.Get("PropertyMain", "File", true);
                value = image.File;
            }
            else if (image.ImageData != null && !string.IsNullOrEmpty(image.ImageData.Value))
            {
                name = ElledorLocalization.Get("PropertyMain", "ImageData", true);
                value = ElledorExpressionPacker.PackExpression(image.ImageData.Value, image.Report.Designer, true);
            }

            if (name != null) res = string.Format("{0}: {1}", name, value);

            imagePath.Text = res;
        }

        public void UpdateHighlightState()
        {
        }

        public void UpdatePosition()
        {
            var image = (ElledorImage)comp;

            var rect = image.GetPaintRectangle(image.Border.IsDefault);


            tt.X = rect.X;
            tt.Y = rect.Y;
        }

        public void UpdateClientRectangle()
        {
            var image = (ElledorImage)comp;
            var rect = image.GetPaintRectangle(image.Border.IsDefault);
            tt.X = rect.X;
            tt.Y = rect.Y;

            this.Width = rect.Width;
            this.Height = rect.Height;
        }

        public void UpdateContent(bool clear)
        {
            var image = (ElledorImage)comp;

            // The constructor passes false because the grid is still empty; a later call with
            // false leaves the old image and caption in place beside the new ones.
            if (clear) this.Children.Clear();

            addImage = new Image();

            var rect = image.GetPaintRectangle(image.Border.IsDefault);
            tt.X = rect.X;
            tt.Y = rect.Y;
            this.Width = rect.Width;
            this.Height = rect.Height;

            addImage.Source = image.ImageToDraw;

            var isImage = false;
            if (image.ImageToDraw != null)
            {
                // The rotation transform from RotateImageComponent is computed against the paint
                // rectangle, and the clip, set at the grid's local origin, cuts off anything drawn
                // outside the component's width and height.
                addImage.Margin = new Thickness(1);
                addImage.RenderTransform = image.RotateImageComponent(addImage, rect);

                isImage = true;
                var clip = new RectangleGeometry();
                clip.Rect = new Rect(0, 0, rect.Width, rect.Height);
                this.Clip = clip;
            }

            // A fully transparent solid brush with no picture gets a green tint at alpha 50 of
            // 255, so an empty image frame stays visible; with a picture, the background is left
            // as it was.
            if ((image.Brush is ElledorSolidBrush) && (((ElledorSolidBrush)image.Brush).Color.A == 0))
            {
                if (!isImage)
                {
                    var col = Windows.UI.Colors.Green;
                    col.A = 50;
                    this.Background = new SolidColorBrush(col);
                }
            }
            else
            {
                this.Background = image.Brush.ToWinRTBrush();
            }

            if (image.Border.Side != ElledorBorderSides.None)
            {
                ElledorBorderHelper.SetBorder(image.Border, this, rect, false);
            }
            else
            {
                ElledorBorderHelper.SetNoBorder(this);
            }

            this.imagePath = new TextBlock
            {
                Foreground = Windows.UI.Xaml.Media.Brushes.Black,
                Margin = new Thickness(2, 0, 2, 2),
                TextWrapping = TextWrapping.Wrap,
                FontSize = 10,
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            UpdateImagePath(image);

            this.Children.Add(addImage);
            this.Children.Add(imagePath);

            this.DrawConditionsImage(comp.Conditions, false);
        }

        public ElledorImageVisual(ElledorComponent comp)
        {
            this.comp = comp;

            this.RenderTransform = tt;

            UpdateContent(false);
        }
        #endregion
    }
}
