// Stand-in for the report engine: the property objects that pages, bands and components list in the designer's
// property grid besides those of the first list (their data, columns, text format, images, bar codes, shapes and lines).
namespace Stimulsoft.Report.RT.PropertyGrid
{
    public partial interface IElledorPropertiesHelper
    {
        IElledorPropertyObject AllowHtmlTags();

        IElledorPropertyObject Angle();

        IElledorPropertyObject AutoWidth();

        IElledorPropertyObject BandInteraction();

        IElledorPropertyObject BarCodeExpression();

        IElledorPropertyObject BarCodeType();

        IElledorPropertyObject BorderColor();

        IElledorPropertyObject BottomSide();

        IElledorPropertyObject BusinessObject();

        IElledorPropertyObject CanGrow();

        IElledorPropertyObject CanShrink();

        IElledorPropertyObject Checked();

        IElledorPropertyObject ColumnGaps();

        IElledorPropertyObject ColumnWidth();

        IElledorPropertyObject Columns();

        IElledorPropertyObject ComponentStyle();

        IElledorPropertyObject Condition();

        IElledorPropertyObject Conditions();

        IElledorPropertyObject Container();

        IElledorPropertyObject CountData();

        IElledorPropertyObject DataColumn();

        IElledorPropertyObject DataRelation();

        IElledorPropertyObject DataSource();

        IElledorPropertyObject EndCap();

        IElledorPropertyObject FilterOn();

        IElledorPropertyObject Filters();

        IElledorPropertyObject GrowToHeight();

        IElledorPropertyObject Image();

        IElledorPropertyObject ImageData();

        IElledorPropertyObject ImageURL();

        IElledorPropertyObject Interaction();

        IElledorPropertyObject LeftSide();

        IElledorPropertyObject Linked();

        IElledorPropertyObject Locked();

        IElledorPropertyObject MasterComponent();

        IElledorPropertyObject PageSetup();

        IElledorPropertyObject Restrictions();

        IElledorPropertyObject RightSide();

        IElledorPropertyObject RightToLeft();

        IElledorPropertyObject ShapeType();

        IElledorPropertyObject ShiftMode();

        IElledorPropertyObject Size();

        IElledorPropertyObject Sort();

        IElledorPropertyObject SortDirection();

        IElledorPropertyObject StartCap();

        IElledorPropertyObject Style();

        IElledorPropertyObject SubReportPage();

        IElledorPropertyObject TextAngle();

        IElledorPropertyObject TextFormat();

        IElledorPropertyObject TextOptions();

        IElledorPropertyObject TopSide();

        IElledorPropertyObject WordWrap();
    }
}
