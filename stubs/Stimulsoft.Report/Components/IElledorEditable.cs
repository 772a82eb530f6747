// Stand-in for the report engine: a component whose value can be edited in the viewer.
namespace Stimulsoft.Report.Components
{
    public interface IElledorEditable
    {
        bool Editable { get; set; }
    }
}
