// Stand-in for the report engine: the copies of margins that the designer's property grid writes.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorMargins
    {
        #region Properties
        /// <summary>
        /// Gets margins of zero on every side.
        /// </summary>
        public static ElledorMargins Empty
        {
            get
            {
                return new ElledorMargins(0, 0, 0, 0);
            }
        }
        #endregion

        #region Methods
        public object Clone()
        {
            return new ElledorMargins(this.Left, this.Right, this.Top, this.Bottom);
        }
        #endregion
    }
}
