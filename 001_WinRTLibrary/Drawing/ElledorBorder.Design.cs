namespace Stimulsoft.Base.Drawing
{
    public partial class ElledorBorder
    {
        #region Properties
        /// <summary>
        /// Gets or sets the dash style of the drawn sides.
        /// </summary>
        public ElledorPenStyle Style { get; set; }

        /// <summary>
        /// Gets whether the border draws no side (a new component's border).
        /// </summary>
        public bool IsDefault
        {
            get
            {
                // Only Side counts: a border with a changed size or colour is still default while
                // it draws no side.
                return this.Side == ElledorBorderSides.None;
            }
        }
        #endregion

        #region Methods
        public object Clone()
        {
            // Every member is a value type, so the copy shares nothing with this border.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
