// Stand-in for the report engine: the script of an event of a component (kept as text; no script engine).
namespace Stimulsoft.Report.Events
{
    /// <summary>
    /// An event of a component as the report stores it: the text of its script.
    /// </summary>
    public class ElledorEvent
    {
        #region Properties
        public string Script { get; set; }
        #endregion
    }
}
