// Stand-in for the report engine: a bar code component (plain data; no rendering).
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.BarCodes
{
    public partial class ElledorBarCode : ElledorComponent
    {
        #region Properties
        /// <summary>
        /// Gets or sets the kind of the bar code with its settings.
        /// </summary>
        public ElledorBarCodeTypeService BarCodeType { get; set; }

        public ElledorAngle Angle { get; set; }

        public ElledorVertAlignment VertAlignment { get; set; }
        #endregion

        #region Constructor
        public ElledorBarCode()
        {
            this.BarCodeType = new ElledorEAN13BarCodeType();
        }
        #endregion
    }
}
