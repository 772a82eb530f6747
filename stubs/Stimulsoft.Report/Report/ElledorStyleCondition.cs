// Stand-in for the report engine: the conditions under which a style applies to a component (plain data).
using System;
using System.Collections.ObjectModel;

namespace Stimulsoft.Report
{
    /// <summary>
    /// What a style condition looks at; a condition may look at several.
    /// </summary>
    [Flags]
    public enum ElledorStyleConditionType
    {
        ComponentType = 1,
        Placement = 2,
        PlacementNestedLevel = 4,
        ComponentName = 8,
        Name = ComponentName,
        Location = 16
    }

    public enum ElledorStyleConditionOperation
    {
        EqualTo,
        NotEqualTo,
        GreaterThan,
        GreaterThanOrEqualTo,
        LessThan,
        LessThanOrEqualTo,
        Containing,
        NotContaining,
        BeginningWith,
        EndingWith
    }

    /// <summary>
    /// Where a component stands on its parent.
    /// </summary>
    [Flags]
    public enum ElledorStyleLocation
    {
        None = 0,
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 4,
        MiddleLeft = 8,
        MiddleCenter = 16,
        MiddleRight = 32,
        BottomLeft = 64,
        BottomCenter = 128,
        BottomRight = 256,
        Left = 512,
        Right = 1024,
        Top = 2048,
        Bottom = 4096,
        CenterHorizontal = 8192,
        CenterVertical = 16384
    }

    [Flags]
    public enum ElledorStyleComponentType
    {
        None = 0,
        Text = 1,
        Primitive = 2,
        Image = 4,
        CrossTab = 8,
        Chart = 16,
        CheckBox = 32
    }

    /// <summary>
    /// The band or container that a component stands on.
    /// </summary>
    [Flags]
    public enum ElledorStyleComponentPlacement
    {
        None = 0,
        ReportTitleBand = 1,
        ReportSummaryBand = 2,
        PageHeaderBand = 4,
        PageFooterBand = 8,
        GroupHeaderBand = 16,
        GroupFooterBand = 32,
        HeaderBand = 64,
        FooterBand = 128,
        ColumnHeaderBand = 256,
        ColumnFooterBand = 512,
        DataBand = 1024,
        EvenStyle = 2048,
        OddStyle = 4096,
        Table = 8192,
        HierarchicalBand = 16384,
        ChildBand = 32768,
        EmptyBand = 65536,
        OverlayBand = 131072,
        Panel = 262144,
        Page = 524288
    }

    /// <summary>
    /// A condition under which a style applies to a component.
    /// </summary>
    public class ElledorStyleCondition
    {
        #region Properties
        public ElledorStyleConditionType Type { get; set; }

        public ElledorStyleConditionOperation OperationPlacement { get; set; }

        public ElledorStyleConditionOperation OperationPlacementNestedLevel { get; set; }

        public ElledorStyleConditionOperation OperationComponentType { get; set; }

        public ElledorStyleConditionOperation OperationLocation { get; set; }

        public ElledorStyleConditionOperation OperationComponentName { get; set; }

        public ElledorStyleComponentPlacement Placement { get; set; }

        public int PlacementNestedLevel { get; set; }

        public ElledorStyleComponentType ComponentType { get; set; }

        public ElledorStyleLocation Location { get; set; }

        public string ComponentName { get; set; }
        #endregion

        #region Constructors
        public ElledorStyleCondition()
        {
            this.Type = ElledorStyleConditionType.Placement;
            this.PlacementNestedLevel = 1;
            this.ComponentType = ElledorStyleComponentType.Text;
            this.ComponentName = string.Empty;
        }

        public ElledorStyleCondition(ElledorStyleConditionType type, ElledorStyleConditionOperation operationPlacement,
            ElledorStyleConditionOperation operationPlacementNestedLevel, ElledorStyleConditionOperation operationComponentType,
            ElledorStyleConditionOperation operationLocation, ElledorStyleConditionOperation operationComponentName,
            ElledorStyleComponentPlacement placement, int placementNestedLevel, ElledorStyleComponentType componentType,
            ElledorStyleLocation location, string componentName)
        {
            this.Type = type;
            this.OperationPlacement = operationPlacement;
            this.OperationPlacementNestedLevel = operationPlacementNestedLevel;
            this.OperationComponentType = operationComponentType;
            this.OperationLocation = operationLocation;
            this.OperationComponentName = operationComponentName;
            this.Placement = placement;
            this.PlacementNestedLevel = placementNestedLevel;
            this.ComponentType = componentType;
            this.Location = location;
            this.ComponentName = componentName;
        }
        #endregion
    }

    public class ElledorStyleConditionsCollection : Collection<ElledorStyleCondition>
    {
    }
}
