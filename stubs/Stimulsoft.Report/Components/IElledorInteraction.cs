// Stand-in for the report engine: a component that has an interaction.
namespace Stimulsoft.Report.Components
{
    public interface IElledorInteraction
    {
        ElledorInteraction Interaction { get; set; }
    }
}
