namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// Describes a point with coordinates of type double.
    /// </summary>
    public struct PointD
    {
        #region Properties
        public double X { get; set; }

        public double Y { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// A default PointD is (0, 0). Being a mutable struct, a change to a copy never reaches the
        /// original.
        /// </summary>
        public PointD(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }
        #endregion
    }
}
