// Stand-in for the report engine: the image that the designer's image editor gives an image component.
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorImage
    {
        #region Properties
        /// <summary>
        /// Gets or sets the image stored in the component (null when the image comes from a file, a column, data or
        /// an URL).
        /// </summary>
        public WriteableBitmap Image { get; set; }
        #endregion
    }
}
