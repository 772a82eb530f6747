// Stand-in for the report engine: the watermark of a page.
using System.Drawing;
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// The text and image drawn under (or over) the components of a page.
    /// </summary>
    public partial class ElledorWatermark
    {
        #region Properties
        public string Text { get; set; }

        public System.Drawing.Font Font { get; set; }

        public ElledorBrush TextBrush { get; set; }

        /// <summary>
        /// Gets or sets the angle of the text, in degrees.
        /// </summary>
        public double Angle { get; set; }

        public Windows.UI.Xaml.Media.Imaging.WriteableBitmap Image { get; set; }

        public bool ImageStretch { get; set; }

        /// <summary>
        /// Gets or sets the transparency of the image, from 0 (opaque) to 255.
        /// </summary>
        public int ImageTransparency { get; set; }

        public ContentAlignment ImageAlignment { get; set; }
        #endregion

        #region Constructor
        public ElledorWatermark()
        {
            this.Font = new System.Drawing.Font("Arial", 100);
            this.TextBrush = new ElledorSolidBrush(Windows.UI.Color.FromArgb(50, 0, 0, 0));
            this.Angle = 45;
            this.ImageAlignment = ContentAlignment.MiddleCenter;
        }
        #endregion
    }
}
