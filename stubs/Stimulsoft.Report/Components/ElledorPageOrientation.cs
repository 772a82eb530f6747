// Stand-in for the report engine: the orientation of a page.
namespace Stimulsoft.Report.Components
{
    public enum ElledorPageOrientation
    {
        Portrait,
        Landscape
    }
}
