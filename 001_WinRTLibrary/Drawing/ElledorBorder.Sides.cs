/*
 * Tells whether each side of the border is drawn by masking Side with that side's flag; a side
 * counts as present whenever its bit is set, whatever other bits are set.
 */
namespace Stimulsoft.Base.Drawing
{
    public partial class ElledorBorder
    {
        #region Properties
        /// <summary>
        /// Gets or sets whether the border is drawn above the components that overlap its component.
        /// </summary>
        public bool Topmost { get; set; }

        public bool IsLeftBorderSidePresent
        {
            get
            {
                // Left is the flag 2, so Left with Top (3) or All (15) gives true, while Top alone
                // (1) gives false.
                return (this.Side & ElledorBorderSides.Left) != 0;
            }
        }

        public bool IsTopBorderSidePresent
        {
            get
            {
                return (this.Side & ElledorBorderSides.Top) != 0;
            }
        }

        public bool IsRightBorderSidePresent
        {
            get
            {
                return (this.Side & ElledorBorderSides.Right) != 0;
            }
        }

        public bool IsBottomBorderSidePresent
        {
            get
            {
                return (this.Side & ElledorBorderSides.Bottom) != 0;
            }
        }
        #endregion
    }
}
