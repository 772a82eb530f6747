// Stand-in for the report engine: a style of components (the stand-in applies the brush, the border and, to texts, the
// font, text brush and alignment; it holds the rest).
using System.Collections.Generic;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report
{
    /// <summary>
    /// A named style that can be taken from a component and applied to components.
    /// </summary>
    public class ElledorStyle : ElledorBaseStyle
    {
        #region Properties
        public ElledorBrush Brush { get; set; }

        public bool AllowUseBrush { get; set; } = true;

        public ElledorBrush TextBrush { get; set; } = new ElledorSolidBrush(ElledorColors.Black);

        public bool AllowUseTextBrush { get; set; } = true;

        public System.Drawing.Font Font { get; set; } = new System.Drawing.Font("Arial", 8);

        public bool AllowUseFont { get; set; } = true;

        public ElledorBorder Border { get; set; } = new ElledorBorder();

        public bool AllowUseBorderFormatting { get; set; } = true;

        public bool AllowUseBorderSides { get; set; } = true;

        public ElledorTextHorAlignment HorAlignment { get; set; }

        public bool AllowUseHorAlignment { get; set; }

        public ElledorVertAlignment VertAlignment { get; set; }

        public bool AllowUseVertAlignment { get; set; }

        public Windows.UI.Xaml.Media.Imaging.WriteableBitmap Image { get; set; }
        #endregion

        #region Methods
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = base.GetProperties(propertyGrid, level);
            properties.Add(ElledorPropertyCategories.Appearance, new[]
            {
                helper.Brush(), helper.TextBrush(), helper.Font(), helper.Border(), helper.HorAlignment(), helper.VertAlignment(), helper.SimpleImage()
            });
            properties.Add(ElledorPropertyCategories.Behavior, new[]
            {
                helper.AllowUseBrush(), helper.AllowUseTextBrush(), helper.AllowUseFont(), helper.AllowUseBorderFormatting(),
                helper.AllowUseBorderSides(), helper.AllowUseHorAlignment(), helper.AllowUseVertAlignment()
            });
            return properties;
        }

        /// <summary>
        /// Takes the given elements of the style from a component.
        /// </summary>
        public override void GetStyleFromComponent(ElledorComponent component, ElledorStyleElements styleElements)
        {
            if ((styleElements & ElledorStyleElements.Brush) != 0) this.Brush = component.Brush;
            if ((styleElements & ElledorStyleElements.Border) != 0 && component.Border != null)
                this.Border = new ElledorBorder(component.Border.Side, component.Border.Size, component.Border.Color);

            var text = component as ElledorText;
            if (text == null) return;
            if ((styleElements & ElledorStyleElements.Font) != 0) this.Font = (System.Drawing.Font)text.Font.Clone();
            if ((styleElements & ElledorStyleElements.TextBrush) != 0) this.TextBrush = text.TextBrush;
            if ((styleElements & ElledorStyleElements.HorAlignment) != 0) this.HorAlignment = text.HorAlignment;
            if ((styleElements & ElledorStyleElements.VertAlignment) != 0) this.VertAlignment = text.VertAlignment;
        }

        /// <summary>
        /// Applies the style to a component.
        /// </summary>
        public override void SetStyleToComponent(ElledorComponent component)
        {
            if (this.Brush != null && this.AllowUseBrush) component.Brush = this.Brush;
            // Here either flag copies the whole border (sides, size and colour alike) and drops
            // its pen style, whereas the report engine's style keeps the two flags apart: one
            // applies the formatting and keeps the component's sides, the other applies only the
            // sides.
            if (this.AllowUseBorderFormatting || this.AllowUseBorderSides)
                component.Border = new ElledorBorder(this.Border.Side, this.Border.Size, this.Border.Color);

            // This stub gives the font, text brush and alignments only to a text, whereas the
            // engine gives them to any component that has those properties.
            var text = component as ElledorText;
            if (text == null) return;
            if (this.AllowUseFont) text.Font = (System.Drawing.Font)this.Font.Clone();
            if (this.AllowUseTextBrush) text.TextBrush = this.TextBrush;
            if (this.AllowUseHorAlignment) text.HorAlignment = this.HorAlignment;
            if (this.AllowUseVertAlignment) text.VertAlignment = this.VertAlignment;
        }
        #endregion

        #region Constructors
        public ElledorStyle()
        {
            this.Brush = new ElledorSolidBrush(ElledorColors.Transparent);
        }

        /// <summary>
        /// Creates a style of a brush only.
        /// </summary>
        public ElledorStyle(string name, ElledorBrush brush)
        {
            this.Name = name;
            this.Brush = brush;
            this.AllowUseTextBrush = this.AllowUseFont = this.AllowUseBorderFormatting = this.AllowUseBorderSides = false;
        }
        #endregion
    }
}
