// Stand-in for the report engine: the part a component plays in the report's master-detail data.
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// The part a component plays in the report's master-detail data.
    /// </summary>
    public enum ElledorComponentType
    {
        Simple,
        Master,
        Detail,
        Static
    }
}
