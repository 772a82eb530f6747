// Stand-in for the report engine: a component that formats its value.
using Stimulsoft.Report.Components.TextFormats;

namespace Stimulsoft.Report.Components
{
    public interface IElledorTextFormat
    {
        ElledorFormatService TextFormat { get; set; }
    }
}
