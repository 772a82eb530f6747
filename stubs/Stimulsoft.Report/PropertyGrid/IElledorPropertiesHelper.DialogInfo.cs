// Stand-in for the report engine: the property objects that the items a variable offers list in the designer's
// property grid.
namespace Stimulsoft.Report.RT.PropertyGrid
{
    public partial interface IElledorPropertiesHelper
    {
        IElledorPropertyObject BoolDialogInfoKey();

        IElledorPropertyObject CharDialogInfoKey();

        IElledorPropertyObject DateDialogInfoKey();

        IElledorPropertyObject DecimalDialogInfoKey();

        IElledorPropertyObject DoubleDialogInfoKey();

        IElledorPropertyObject GuidDialogInfoKey();

        IElledorPropertyObject LongDialogInfoKey();

        IElledorPropertyObject StringDialogInfoKey();

        IElledorPropertyObject TimeDialogInfoKey();

        IElledorPropertyObject ImageDialogInfoKey();

        IElledorPropertyObject RangeCharFromDialogInfo();

        IElledorPropertyObject RangeCharToDialogInfo();

        IElledorPropertyObject RangeDateFromDialogInfo();

        IElledorPropertyObject RangeDateToDialogInfo();

        IElledorPropertyObject RangeDecimalFromDialogInfo();

        IElledorPropertyObject RangeDecimalToDialogInfo();

        IElledorPropertyObject RangeDoubleFromDialogInfo();

        IElledorPropertyObject RangeDoubleToDialogInfo();

        IElledorPropertyObject RangeGuidFromDialogInfo();

        IElledorPropertyObject RangeGuidToDialogInfo();

        IElledorPropertyObject RangeLongFromDialogInfo();

        IElledorPropertyObject RangeLongToDialogInfo();

        IElledorPropertyObject RangeStringFromDialogInfo();

        IElledorPropertyObject RangeStringToDialogInfo();

        IElledorPropertyObject RangeTimeFromDialogInfo();

        IElledorPropertyObject RangeTimeToDialogInfo();

        IElledorPropertyObject RangeExpressionFromDialogInfo();

        IElledorPropertyObject RangeExpressionToDialogInfo();

        IElledorPropertyObject DialogInfoValue();
    }
}
