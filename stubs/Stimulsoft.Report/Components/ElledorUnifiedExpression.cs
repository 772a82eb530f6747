// Stand-in for the report engine: the expressions of a component's interaction values (kept as text; not evaluated).
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// The base of the expressions of a component's bookmark, tool tip, hyperlink and tag.
    /// </summary>
    public abstract class ElledorUnifiedExpression : ElledorExpression
    {
    }

    /// <summary>
    /// The expression of a component's bookmark.
    /// </summary>
    public class ElledorBookmarkExpression : ElledorUnifiedExpression
    {
    }

    /// <summary>
    /// The expression of a component's tool tip.
    /// </summary>
    public class ElledorToolTipExpression : ElledorUnifiedExpression
    {
    }

    /// <summary>
    /// The expression of a component's hyperlink.
    /// </summary>
    public class ElledorHyperlinkExpression : ElledorUnifiedExpression
    {
    }

    /// <summary>
    /// The expression of a component's tag.
    /// </summary>
    public class ElledorTagExpression : ElledorUnifiedExpression
    {
    }
}
