// Stand-in for the report engine: the expression of the address an image is loaded from.
namespace Stimulsoft.Report.Components
{
    public class ElledorImageURLExpression : ElledorExpression
    {
    }
}
