// Stand-in for the report engine: the direction a sorting interaction sorts in.
namespace Stimulsoft.Report.Components
{
    public enum ElledorInteractionSortDirection
    {
        None,
        Ascending,
        Descending
    }
}
