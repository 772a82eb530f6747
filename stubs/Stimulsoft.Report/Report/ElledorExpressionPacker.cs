// Stand-in for the report engine: the packing of an expression for the designer (no alias engine: the text is kept).
using Stimulsoft.Report.Design;

namespace Stimulsoft.Report
{
    /// <summary>
    /// Turns the text of an expression into the form that the designer's editors show (packed) and back (unpacked).
    /// The engine replaces the names of data sources, columns and relations with their aliases; the stand-in has no
    /// aliases to replace, so both forms are the same text.
    /// </summary>
    public static class ElledorExpressionPacker
    {
        #region Methods
        public static string PackExpression(string expression, IElledorDesignerBase designer, bool onlyText = false)
        {
            return expression ?? string.Empty;
        }

        public static string UnPackExpression(string expression, IElledorDesignerBase designer, bool onlyText = false)
        {
            return expression ?? string.Empty;
        }
        #endregion
    }
}
