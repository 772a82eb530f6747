// Stand-in for the report engine: how a component moves when the components above it grow or shrink.
using System;

namespace Stimulsoft.Report.Components
{
    [Flags]
    public enum ElledorShiftMode
    {
        None = 0,
        IncreasingSize = 1,
        DecreasingSize = 2,
        OnlyInWidthOfComponent = 4
    }
}
