// Stand-in for the report engine: the options of the designer's styles.
namespace Stimulsoft.Report
{
    public static partial class ElledorOptions
    {
        public static partial class Designer
        {
            /// <summary>
            /// Gets the styles that the designer offers besides the report's own (none unless a program adds them).
            /// </summary>
            public static ElledorStylesCollection Styles { get; } = new ElledorStylesCollection();
        }
    }
}
