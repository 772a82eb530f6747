// Stand-in for the report engine: what the designer allows to do with a component.
using System;

namespace Stimulsoft.Report.Components
{
    [Flags]
    public enum ElledorRestrictions
    {
        None = 0,
        AllowMove = 1,
        AllowResize = 2,
        AllowSelect = 4,
        AllowChange = 8,
        AllowDelete = 16,
        All = AllowMove | AllowResize | AllowSelect | AllowChange | AllowDelete
    }
}
