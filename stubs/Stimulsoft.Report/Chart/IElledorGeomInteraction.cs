// Stand-in for the report engine: a part of a drawn chart that answers the pointer.
namespace Stimulsoft.Report.Chart
{
    public interface IElledorGeomInteraction
    {
        void InvokeClick(ElledorInteractionOptions options);

        void InvokeMouseDown(ElledorInteractionOptions options);

        void InvokeMouseUp(ElledorInteractionOptions options);

        void InvokeMouseLeave(ElledorInteractionOptions options);
    }
}
