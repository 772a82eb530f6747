/*
 * Numbers the dictionary item images in one unbroken run by their order of declaration: 25 general
 * images from Empty at 0 to ExpressionDataColumn16 at 24, then the data columns, the calculated
 * columns, the ranges and lists, and the formats, 95 values in all. Because no value is written
 * out, inserting a member anywhere but after the last one shifts every value that follows it.
 */
namespace Stimulsoft.Base
{
    /// <summary>
    /// The images of the dictionary's items: each names a file Images/Dictionary/{id}.png of the designer. The values
    /// run from 0 without gaps (the designer's image store keeps one cached image per value).
    /// </summary>
    public enum ElledorDictImageId
    {
        Empty,
        No,
        NoIdent,
        DeleteSmall,
        Database,
        BusinessObject,
        Variables,
        VariableCategory,
        VariableCategoryInh,
        SystemVariables,
        Function,
        FunctionsBlue,
        Expression,
        Field,
        PageImage,
        ImageColumn,
        ImageEmpty,
        ImageFormats,
        ContainerNothingAssigned,
        DataBand16,
        DataColumn16,
        DataGrey16,
        DataRelation16,
        Relation16,
        ExpressionDataColumn16,

        #region Data columns
        /// <summary>
        /// Starts at 25, and the 22 data-column images run to DataFloatListColumn at 46: the single
        /// types first, then their ranges, then their lists.
        /// </summary>
        DataStringColumn,
        DataBoolColumn,
        DataCharColumn,
        DataDateTimeColumn,
        DataDecimalColumn,
        DataIntColumn,
        DataFloatColumn,
        DataImageColumn,
        DataArrayColumn,
        DataCharRangeColumn,
        DataDateTimeRangeColumn,
        DataDecimalRangeColumn,
        DataIntRangeColumn,
        DataFloatRangeColumn,
        DataStringRangeColumn,
        DataBoolListColumn,
        DataStringListColumn,
        DataCharListColumn,
        DataDateTimeListColumn,
        DataDecimalListColumn,
        DataIntListColumn,
        DataFloatListColumn,
        #endregion

        #region Calculated columns
        /// <summary>
        /// Runs from 47 to 64 in pairs, each type's image followed by its Inh image, so here the
        /// plain images take odd values and the Inh images even ones, such as CalcIntColumn 57 and
        /// CalcIntColumnInh 58.
        /// </summary>
        CalcStringColumn,
        CalcStringColumnInh,
        CalcBoolColumn,
        CalcBoolColumnInh,
        CalcCharColumn,
        CalcCharColumnInh,
        CalcDateTimeColumn,
        CalcDateTimeColumnInh,
        CalcDecimalColumn,
        CalcDecimalColumnInh,
        CalcIntColumn,
        CalcIntColumnInh,
        CalcFloatColumn,
        CalcFloatColumnInh,
        CalcImageColumn,
        CalcImageColumnInh,
        CalcArrayColumn,
        CalcArrayColumnInh,
        #endregion

        #region Inherited values, ranges and lists
        /// <summary>
        /// Runs from 65 to 86: nine Range images, then six images ending in Range, then seven List
        /// images.
        /// </summary>
        RangeString,
        RangeBool,
        RangeChar,
        RangeDateTime,
        RangeDecimal,
        RangeInt,
        RangeFloat,
        RangeImage,
        RangeArray,
        CharRange,
        DateTimeRange,
        DecimalRange,
        IntRange,
        FloatRange,
        StringRange,
        ListBool,
        ListString,
        ListChar,
        ListDateTime,
        ListDecimal,
        ListInt,
        ListFloat,
        #endregion

        #region Formats
        /// <summary>
        /// The last eight values, from 87 to 94; a value added after FormatCustom takes 95 without
        /// moving any earlier one.
        /// </summary>
        FormatGeneral,
        FormatNumber,
        FormatCurrency,
        FormatDate,
        FormatTime,
        FormatPercentage,
        FormatBoolean,
        FormatCustom
        #endregion
    }
}
