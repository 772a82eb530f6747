// Stand-in for the report engine: the kinds that conditions, filters and icon sets are made of.
using System;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// What a filter compares: a value of a column, or an expression that is true or false; a chart's filter also the
    /// argument, the end value of a range or a financial value of a series' point.
    /// </summary>
    public enum ElledorFilterItem
    {
        Value,
        Expression,
        ValueEnd,
        Argument,
        Open,
        Close,
        Low,
        High,
        ValueOpen = Open,
        ValueClose = Close,
        ValueLow = Low,
        ValueHigh = High
    }

    public enum ElledorFilterCondition
    {
        EqualTo,
        NotEqualTo,
        Between,
        NotBetween,
        GreaterThan,
        GreaterThanOrEqualTo,
        LessThan,
        LessThanOrEqualTo,
        Containing,
        NotContaining,
        BeginningWith,
        EndingWith
    }

    public enum ElledorFilterDataType
    {
        String,
        Numeric,
        DateTime,
        Boolean,
        Expression
    }

    /// <summary>
    /// How the filters of a list are joined.
    /// </summary>
    public enum ElledorFilterMode
    {
        And,
        Or
    }

    /// <summary>
    /// The parts of a component's look that a highlight condition may change.
    /// </summary>
    [Flags]
    public enum ElledorConditionPermissions
    {
        None = 0,
        Font = 1,
        FontSize = 2,
        FontStyleBold = 4,
        FontStyleItalic = 8,
        FontStyleUnderline = 16,
        FontStyleStrikeout = 32,
        TextColor = 64,
        BackColor = 128,
        Borders = 256,
        All = Font | FontSize | FontStyleBold | FontStyleItalic | FontStyleUnderline | FontStyleStrikeout | TextColor | BackColor | Borders
    }

    /// <summary>
    /// The borders that a highlight condition draws; NotAssigned keeps the component's own.
    /// </summary>
    [Flags]
    public enum ElledorConditionBorderSides
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
        All = Left | Right | Top | Bottom,
        NotAssigned = 16
    }

    public enum ElledorBrushType
    {
        Solid,
        Gradient
    }

    public enum ElledorDataBarDirection
    {
        Default,
        LeftToRight,
        RightToLeft
    }

    public enum ElledorMinimumType
    {
        Auto,
        Percent,
        Value,
        Minimum
    }

    public enum ElledorMidType
    {
        Auto,
        Percent,
        Value
    }

    public enum ElledorMaximumType
    {
        Auto,
        Percent,
        Value,
        Maximum
    }

    public enum ElledorColorScaleType
    {
        Color2,
        Color3
    }

    public enum ElledorIconSetOperation
    {
        GreaterThanOrEqualTo,
        GreaterThan
    }

    public enum ElledorIconSetValueType
    {
        Percent,
        Value
    }

    public enum ElledorIconSet
    {
        None,
        Full,
        Custom,
        ArrowsColored3,
        ArrowsGray3,
        Triangles3,
        Stars3,
        TrafficLights3,
        TrafficLightsRimmed3,
        Signs3,
        SymbolsCircled3,
        SymbolsUncircled3,
        Flags3,
        Ratings3,
        Arrows4,
        ArrowsColored4,
        ArrowsGray4,
        RedToBlack4,
        TrafficLights4,
        Latin4,
        Ratings4,
        ArrowsColored5,
        ArrowsGray5,
        Quarters5,
        QuartersGreen5,
        QuartersRed5,
        Ratings5,
        Squares5,
        Stars5
    }

    public enum ElledorIcon
    {
        None,
        ArrowUpGreen,
        ArrowRightUpYellow,
        ArrowRightYellow,
        ArrowRightDownYellow,
        ArrowDownRed,
        ArrowUpGray,
        ArrowRightUpGray,
        ArrowRightGray,
        ArrowRightDownGray,
        ArrowDownGray,
        ArrowUpBlue,
        ArrowRightBlue,
        ArrowDownBlue,
        TriangleGreen,
        MinusYellow,
        TriangleRed,
        StarFull,
        StarThreeFourth,
        StarHalf,
        StarQuarter,
        StarEmpty,
        CircleGreen,
        CircleYellow,
        CircleRed,
        CircleBlack,
        CircleGray,
        CircleRedToBlack,
        CircleCheckGreen,
        CircleExclamationYellow,
        CircleCrossRed,
        CheckGreen,
        ExclamationYellow,
        CrossRed,
        RhombusRed,
        TriangleYellow,
        FlagGreen,
        FlagYellow,
        FlagRed,
        Rating0,
        Rating1,
        Rating2,
        Rating3,
        Rating4,
        QuarterFull,
        QuarterThreeFourth,
        QuarterHalf,
        QuarterQuarter,
        QuarterNone,
        QuarterFullGreen,
        QuarterThreeFourthGreen,
        QuarterHalfGreen,
        QuarterQuarterGreen,
        QuarterNoneGreen,
        QuarterFullRed,
        QuarterThreeFourthRed,
        QuarterHalfRed,
        QuarterQuarterRed,
        QuarterNoneRed,
        Square0,
        Square1,
        Square2,
        Square3,
        Square4,
        LatinA,
        LatinB,
        LatinC,
        LatinD
    }
}
