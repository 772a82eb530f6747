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

        /// <summary>
        /// Gets or sets the expression of the code the bar code shows.
        /// </summary>
        public ElledorExpression Code { get; set; }

        public ElledorAngle Angle { get; set; }

        public ElledorHorAlignment HorAlignment { get; set; }

        public ElledorVertAlignment VertAlignment { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a copy of the bar code with its own kind and code.
        /// </summary>
        public override object Clone()
        {
            var clone = (ElledorBarCode)base.Clone();
            clone.BarCodeType = (ElledorBarCodeTypeService)this.BarCodeType.Clone();
            clone.Code = new ElledorExpression(this.Code.Value);
            return clone;
        }
        #endregion

        #region Constructor
        public ElledorBarCode()
        {
            this.BarCodeType = new ElledorEAN13BarCodeType();
            this.Code = new ElledorExpression(string.Empty);
        }
        #endregion
    }
}
