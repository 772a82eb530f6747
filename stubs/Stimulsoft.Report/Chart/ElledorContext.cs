// Stand-in for the report engine: the context a chart's parts are drawn in (no chart engine: nothing is drawn).
namespace Stimulsoft.Report.Chart
{
    /// <summary>
    /// Draws the geometry given to a context on a surface.
    /// </summary>
    public abstract class ElledorContextPainter
    {
    }

    /// <summary>
    /// The context that the parts of a chart are drawn in, through a painter (the stand-in draws nothing: it keeps
    /// none).
    /// </summary>
    public class ElledorContext
    {
        #region Methods
        /// <summary>
        /// Draws what the context holds; the stand-in holds nothing.
        /// </summary>
        public void Render()
        {
        }
        #endregion

        #region Constructor
        public ElledorContext(ElledorContextPainter painter)
        {
        }
        #endregion
    }
}
