// Stand-in for the report engine: the options of the designer's property grid.
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report
{
    public static partial class ElledorOptions
    {
        public static partial class Designer
        {
            #region class PropertyGrid
            public static class PropertyGrid
            {
                /// <summary>
                /// Gets or sets the level of the properties the grid shows; null shows them all (Professional).
                /// </summary>
                public static ElledorLevel? PropertyLevel { get; set; }
            }
            #endregion
        }
    }
}
