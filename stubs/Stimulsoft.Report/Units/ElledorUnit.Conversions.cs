// Stand-in for the report engine: the conversions the designer makes between a report's unit and hundredths of inch.
namespace Stimulsoft.Report.Units
{
    public partial class ElledorUnit
    {
        #region Methods
        public double ConvertFromHInches(double value)
        {
            return value / this.hInchesPerUnit;
        }

        public Stimulsoft.Base.Drawing.RectangleD ConvertToHInches(Stimulsoft.Base.Drawing.RectangleD rect)
        {
            return new Stimulsoft.Base.Drawing.RectangleD(this.ConvertToHInches(rect.X), this.ConvertToHInches(rect.Y),
                this.ConvertToHInches(rect.Width), this.ConvertToHInches(rect.Height));
        }

        public Stimulsoft.Base.Drawing.RectangleD ConvertFromHInches(Stimulsoft.Base.Drawing.RectangleD rect)
        {
            return new Stimulsoft.Base.Drawing.RectangleD(this.ConvertFromHInches(rect.X), this.ConvertFromHInches(rect.Y),
                this.ConvertFromHInches(rect.Width), this.ConvertFromHInches(rect.Height));
        }
        #endregion
    }
}
