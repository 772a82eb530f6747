// Stand-in for the report engine: the text of an expression (not evaluated: no expression engine).
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// The text of an expression; the stand-in keeps it as it is.
    /// </summary>
    public partial class ElledorExpression
    {
        #region Properties
        public string Value { get; set; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return this.Value;
        }
        #endregion

        #region Constructors
        public ElledorExpression()
        {
        }

        public ElledorExpression(string value)
        {
            this.Value = value;
        }
        #endregion
    }
}
