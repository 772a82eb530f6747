// Stand-in for the report engine: how the designer shows an expression: with the aliases of the columns and
// variables it names when the designer uses aliases. The stand-in has no expression engine and shows expressions as
// written.
namespace Stimulsoft.Report.Design
{
    public static class ElledorExpressionPacker
    {
        #region Methods
        /// <summary>
        /// Returns the expression as the designer shows it.
        /// </summary>
        public static string PackExpression(string expression, IElledorDesignerBase designer, bool useAliases = true)
        {
            return expression;
        }

        /// <summary>
        /// Returns the expression that the designer's shown text stands for.
        /// </summary>
        public static string UnPackExpression(string expression, IElledorDesignerBase designer, bool useAliases = true)
        {
            return expression;
        }
        #endregion
    }
}
