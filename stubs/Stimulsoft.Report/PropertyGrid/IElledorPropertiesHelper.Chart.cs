// Stand-in for the report engine: the property objects that charts, their series, lines and strips, and the report's
// styles list in the designer's property grid.
namespace Stimulsoft.Report.RT.PropertyGrid
{
    public partial interface IElledorPropertiesHelper
    {
        IElledorPropertyObject Series();

        IElledorPropertyObject ChartTitle();

        IElledorPropertyObject Legend();

        IElledorPropertyObject ChartTable();

        IElledorPropertyObject ChartStyle();

        IElledorPropertyObject ConstantLines();

        IElledorPropertyObject Strips();

        IElledorPropertyObject Rotation();

        IElledorPropertyObject Title();

        IElledorPropertyObject ChartConditions();

        IElledorPropertyObject ChartFilters();

        IElledorPropertyObject Marker();

        IElledorPropertyObject LineMarker();

        IElledorPropertyObject AxisValue();

        IElledorPropertyObject MinValue();

        IElledorPropertyObject MaxValue();

        IElledorPropertyObject Visible();

        IElledorPropertyObject Description();

        IElledorPropertyObject StyleConditions();

        IElledorPropertyObject StyleColors();

        IElledorPropertyObject BasicStyleColor();

        IElledorPropertyObject Color();

        IElledorPropertyObject BackColor();

        IElledorPropertyObject ForeColor();

        IElledorPropertyObject Font();

        IElledorPropertyObject TextBrush();

        IElledorPropertyObject HorAlignment();

        IElledorPropertyObject VertAlignment();

        IElledorPropertyObject SimpleImage();

        IElledorPropertyObject AllowUseBrush();

        IElledorPropertyObject AllowUseTextBrush();

        IElledorPropertyObject AllowUseFont();

        IElledorPropertyObject AllowUseBorderFormatting();

        IElledorPropertyObject AllowUseBorderSides();

        IElledorPropertyObject AllowUseHorAlignment();

        IElledorPropertyObject AllowUseVertAlignment();
    }
}
