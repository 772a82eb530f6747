// Stand-in for the report engine: the expression of the address an image is loaded from.
namespace Stimulsoft.Report.Components
{
    public class ElledorImageURLExpression : ElledorExpression
    {
        #region Constructors
        public ElledorImageURLExpression()
        {
        }

        public ElledorImageURLExpression(string value)
            : base(value)
        {
        }
        #endregion
    }
}
