/*
 * Carries a width and a height as doubles with no checks, so zero or negative sizes are kept as
 * given; Empty builds a new zero size on each read.
 */
namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// Describes a size of type double.
    /// </summary>
    public struct SizeD
    {
        #region Properties
        public static SizeD Empty
        {
            get
            {
                return new SizeD(0, 0);
            }
        }

        public double Width { get; set; }

        public double Height { get; set; }
        #endregion

        #region Constructor
        public SizeD(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }
        #endregion
    }
}
