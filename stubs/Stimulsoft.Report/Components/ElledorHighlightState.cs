// Stand-in for the report engine: how the viewer highlights a component (found, edited).
namespace Stimulsoft.Report.Components
{
    public enum ElledorHighlightState
    {
        Hide,
        Show,
        Active,
        Underline,
        Strong,
        None
    }
}
