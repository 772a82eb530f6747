// Stand-in for the report engine (Stimulsoft.Report.RT): the helpers with which the designer's visuals draw a
// component's border, margins, check mark, text and conditions mark. The stand-in draws plainly: borders as a
// frame, text as plain text turned by its angle, no HTML tags, no condition icons, no zip code digits.
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.RT.Helpers
{
    public static class ElledorBorderHelper
    {
        #region Fields
        /// <summary>
        /// Marks the frame that SetBorder adds, so that SetNoBorder finds it.
        /// </summary>
        private static readonly object BorderTag = new object();
        #endregion

        #region Methods
        /// <summary>
        /// Draws the border's sides, as a frame over the whole panel.
        /// </summary>
        public static void SetBorder(ElledorBorder border, Panel panel, RectangleD rect, bool isChart)
        {
            SetNoBorder(panel);
            panel.Children.Add(new Border
            {
                Tag = BorderTag,
                IsHitTestVisible = false,
                BorderBrush = new SolidColorBrush(border.Color),
                BorderThickness = border.ToBorderThickness(border.Size)
            });
        }

        /// <summary>
        /// Removes the frame that SetBorder drew.
        /// </summary>
        public static void SetNoBorder(Panel panel)
        {
            for (int index = panel.Children.Count - 1; index >= 0; index--)
            {
                var frame = panel.Children[index] as Border;
                if (frame != null && frame.Tag == BorderTag) panel.Children.RemoveAt(index);
            }
        }

        /// <summary>
        /// Returns the dash pattern of a pen style, in line thicknesses (null for a solid line).
        /// </summary>
        public static DoubleCollection GetBorderStyle(ElledorPenStyle style)
        {
            switch (style)
            {
                case ElledorPenStyle.Dash:
                    return new DoubleCollection { 4, 2 };
                case ElledorPenStyle.DashDot:
                    return new DoubleCollection { 4, 2, 1, 2 };
                case ElledorPenStyle.DashDotDot:
                    return new DoubleCollection { 4, 2, 1, 2, 1, 2 };
                case ElledorPenStyle.Dot:
                    return new DoubleCollection { 1, 2 };
                default:
                    return null;
            }
        }
        #endregion
    }

    public static class ElledorPaintVisualComponentHelper
    {
        #region Methods
        /// <summary>
        /// Marks a component that has conditions; the stand-in draws no mark.
        /// </summary>
        public static void DrawConditionsImage(this Panel panel, ElledorConditionsCollection conditions, bool isRight = false)
        {
        }
        #endregion
    }

    public static class ElledorMarginsHelper
    {
        #region Methods
        /// <summary>
        /// Returns the margins of a text, in hundredths of inch, as a thickness.
        /// </summary>
        public static Thickness MarginsToThickness(ElledorMargins margins, ElledorPage page)
        {
            if (margins == null) return new Thickness(0);
            var unit = page != null ? page.Unit : Stimulsoft.Report.Units.ElledorUnit.HundredthsOfInch;
            return new Thickness(unit.ConvertToHInches(margins.Left), unit.ConvertToHInches(margins.Top),
                unit.ConvertToHInches(margins.Right), unit.ConvertToHInches(margins.Bottom));
        }
        #endregion
    }

    public static class ElledorCheckBoxHelper
    {
        #region Methods
        /// <summary>
        /// Writes the check mark of a check box into the text block: a check for a checked box.
        /// </summary>
        public static void DrawCheckStyle(ElledorCheckBox checkBox, RectangleD rect, ref TextBlock textBlock, bool isDesign)
        {
            textBlock.Text = "\u2714";
            textBlock.FontSize = System.Math.Max(1, System.Math.Min(rect.Width, rect.Height) * 0.8);
        }
        #endregion
    }

    public static class ElledorTextRendererHelper
    {
        #region Methods
        /// <summary>
        /// Writes a text with HTML tags into the text block; the stand-in writes the text as it is.
        /// </summary>
        public static void DrawHtmltags(ref TextBlock textBlock, ElledorText text, string value)
        {
            textBlock.Text = value ?? string.Empty;
        }
        #endregion
    }

    public static class ElledorRotateComponentHelper
    {
        #region Methods
        /// <summary>
        /// Returns the transform that turns the text of a component by its angle (counter-clockwise, in degrees) about
        /// the centre of the component's rectangle.
        /// </summary>
        public static Transform RotateTextComponent(RectangleD rect, ref TextBlock textBlock, ElledorText text)
        {
            return new RotateTransform { Angle = -text.Angle, CenterX = rect.Width / 2, CenterY = rect.Height / 2 };
        }
        #endregion
    }

    /// <summary>
    /// Draws the digits of a zip code component into its visual; the stand-in draws none.
    /// </summary>
    public sealed class ElledorZipCodeHelper
    {
        #region Methods
        public void DrawZipCode(ElledorZipCode zipCode, Windows.Foundation.Rect rect)
        {
        }
        #endregion

        #region Constructor
        public ElledorZipCodeHelper(Panel panel, double size)
        {
        }
        #endregion
    }

    public static class ElledorTableHelper
    {
        #region Methods
        /// <summary>
        /// Returns the rectangle that holds the selected components of the current page, in hundredths of inch from
        /// the corner of the page inside its margins (the page's rectangle when none is selected).
        /// </summary>
        public static RectangleD GetSelectedRectangle(IElledorDesignerBase designer, bool convertToHInches)
        {
            var page = designer.Report.GetCurrentPage();
            var selected = page.GetSelectedComponents();
            if (selected.Count == 0) return page.GetPaintRectangle(convertToHInches, true);

            double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
            foreach (ElledorComponent comp in selected)
            {
                var rect = comp.GetPaintRectangle(convertToHInches, true);
                left = System.Math.Min(left, rect.X);
                top = System.Math.Min(top, rect.Y);
                right = System.Math.Max(right, rect.X + rect.Width);
                bottom = System.Math.Max(bottom, rect.Y + rect.Height);
            }
            return new RectangleD(left, top, right - left, bottom - top);
        }
        #endregion
    }
}
