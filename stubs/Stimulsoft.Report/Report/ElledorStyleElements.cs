// Stand-in for the report engine: the parts of a style that apply to a component.
using System;

namespace Stimulsoft.Report
{
    [Flags]
    public enum ElledorStyleElements
    {
        Font = 1,
        Border = 2,
        Brush = 4,
        TextBrush = 8,
        TextOptions = 16,
        HorAlignment = 32,
        VertAlignment = 64,
        WordWrap = 128,
        All = 255
    }
}
