// Stand-in for the report engine: an item that comes from a master report and may not be edited here.
namespace Stimulsoft.Report.Dictionary
{
    public interface IElledorInherited
    {
        bool Inherited { get; }
    }
}
