// Stand-in for the report engine: the text of an expression read and written as a string.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorExpression
    {
        #region Operators
        public static explicit operator string(ElledorExpression expression)
        {
            return expression != null ? expression.Value : null;
        }

        public static implicit operator ElledorExpression(string value)
        {
            return new ElledorExpression(value);
        }
        #endregion
    }
}
