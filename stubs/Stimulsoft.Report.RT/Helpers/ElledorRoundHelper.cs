// Stand-in for the report engine (Stimulsoft.Report.RT): where a component or a page is drawn.
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.RT.Helpers
{
    public static partial class ElledorRoundHelper
    {
        #region Methods
        /// <summary>
        /// Returns the rectangle of a component in hundredths of inch, relative to its page inside the margins
        /// (a page gives the whole of that area).
        /// </summary>
        public static RectangleD GetPaintRectangle(ElledorComponent component)
        {
            var page = component.Page;
            if (component is ElledorPage)
            {
                var area = page.GetPaintRectangle(false);
                return new RectangleD(0, 0, area.Width, area.Height);
            }

            var unit = page != null ? page.Unit : Stimulsoft.Report.Units.ElledorUnit.HundredthsOfInch;
            return unit.ConvertToHInches(component.ComponentToPage(component.ClientRectangle));
        }

        /// <summary>
        /// Returns the rectangle of a page in hundredths of inch: the whole paper, or the part inside the margins.
        /// </summary>
        public static RectangleD GetPaintRectangle(ElledorPage page, bool wholePaper)
        {
            return page.GetPaintRectangle(wholePaper);
        }
        #endregion
    }
}
