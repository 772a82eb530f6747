// Stand-in for the report engine: the conditions of a component (plain data; no engine applies them).
using System.Collections;
using System.Drawing;
using Stimulsoft.Base;
using Color = Windows.UI.Color;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A condition of a component: a highlight, a data bar, a colour scale or an icon set.
    /// </summary>
    public class ElledorBaseCondition : IElledorCloneable
    {
        /// <summary>
        /// Gets or sets the object that the designer keeps with the condition.
        /// </summary>
        public object Tag { get; set; }

        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A highlight: when its filter holds, the component takes the condition's colours, font, style and borders.
    /// </summary>
    public class ElledorCondition : ElledorBaseCondition
    {
        #region Properties
        public ElledorFilterItem Item { get; set; }

        public string Column { get; set; }

        public ElledorFilterCondition Condition { get; set; }

        public string Value1 { get; set; }

        public string Value2 { get; set; }

        public ElledorFilterDataType DataType { get; set; }

        public ElledorExpression Expression { get; set; }

        public Color TextColor { get; set; }

        public Color BackColor { get; set; }

        public Font Font { get; set; }

        public bool Enabled { get; set; }

        public bool CanAssignExpression { get; set; }

        public string AssignExpression { get; set; }

        /// <summary>
        /// Gets or sets the name of the style applied ("##Name##" for a style of the designer's options).
        /// </summary>
        public string Style { get; set; }

        public ElledorConditionBorderSides BorderSides { get; set; }

        public ElledorConditionPermissions Permissions { get; set; }
        #endregion

        #region Methods
        public override object Clone()
        {
            var clone = (ElledorCondition)base.Clone();
            clone.Expression = new ElledorExpression(this.Expression.Value);
            return clone;
        }
        #endregion

        #region Constructors
        public ElledorCondition(ElledorFilterItem item, string column, ElledorFilterCondition condition, string value1, string value2,
            ElledorFilterDataType dataType, string expression, Color textColor, Color backColor, Font font, bool enabled,
            bool canAssignExpression, string assignExpression)
        {
            this.Item = item;
            this.Column = column;
            this.Condition = condition;
            this.Value1 = value1;
            this.Value2 = value2;
            this.DataType = dataType;
            this.Expression = new ElledorExpression(expression);
            this.TextColor = textColor;
            this.BackColor = backColor;
            this.Font = font;
            this.Enabled = enabled;
            this.CanAssignExpression = canAssignExpression;
            this.AssignExpression = assignExpression;
            this.Style = string.Empty;
            this.BorderSides = ElledorConditionBorderSides.NotAssigned;
            this.Permissions = ElledorConditionPermissions.All;
        }
        #endregion
    }

    /// <summary>
    /// A highlight whose filters are joined by And or Or.
    /// </summary>
    public class ElledorMultiCondition : ElledorCondition
    {
        #region Properties
        public ElledorFilterMode FilterMode { get; set; }

        public ElledorFiltersCollection Filters { get; set; }
        #endregion

        #region Methods
        public override object Clone()
        {
            var clone = (ElledorMultiCondition)base.Clone();
            clone.Filters = this.Filters.Clone();
            return clone;
        }
        #endregion

        #region Constructors
        public ElledorMultiCondition(Color textColor, Color backColor, Font font, bool enabled, ElledorFilterMode filterMode,
            bool canAssignExpression, string assignExpression)
            : base(ElledorFilterItem.Value, string.Empty, ElledorFilterCondition.EqualTo, string.Empty, string.Empty, ElledorFilterDataType.String,
                string.Empty, textColor, backColor, font, enabled, canAssignExpression, assignExpression)
        {
            this.FilterMode = filterMode;
            this.Filters = new ElledorFiltersCollection();
        }
        #endregion
    }

    /// <summary>
    /// A bar in the component, as long as its value is within the column's range.
    /// </summary>
    public class ElledorDataBarCondition : ElledorBaseCondition
    {
        #region Properties
        public string Column { get; set; }

        public ElledorBrushType BrushType { get; set; }

        public Color PositiveColor { get; set; }

        public Color NegativeColor { get; set; }

        public bool ShowBorder { get; set; }

        public Color PositiveBorderColor { get; set; }

        public Color NegativeBorderColor { get; set; }

        public ElledorDataBarDirection Direction { get; set; }

        public ElledorMinimumType MinimumType { get; set; }

        public float MinimumValue { get; set; }

        public ElledorMaximumType MaximumType { get; set; }

        public float MaximumValue { get; set; }
        #endregion

        #region Constructors
        public ElledorDataBarCondition(string column, ElledorBrushType brushType, Color positiveColor, Color negativeColor, bool showBorder,
            Color positiveBorderColor, Color negativeBorderColor, ElledorDataBarDirection direction,
            ElledorMinimumType minimumType, float minimumValue, ElledorMaximumType maximumType, float maximumValue)
        {
            this.Column = column;
            this.BrushType = brushType;
            this.PositiveColor = positiveColor;
            this.NegativeColor = negativeColor;
            this.ShowBorder = showBorder;
            this.PositiveBorderColor = positiveBorderColor;
            this.NegativeBorderColor = negativeBorderColor;
            this.Direction = direction;
            this.MinimumType = minimumType;
            this.MinimumValue = minimumValue;
            this.MaximumType = maximumType;
            this.MaximumValue = maximumValue;
        }
        #endregion
    }

    /// <summary>
    /// A background colour between two or three colours, by where the value is within the column's range.
    /// </summary>
    public class ElledorColorScaleCondition : ElledorBaseCondition
    {
        #region Properties
        public string Column { get; set; }

        public ElledorColorScaleType ScaleType { get; set; }

        public Color MinimumColor { get; set; }

        public Color MidColor { get; set; }

        public Color MaximumColor { get; set; }

        public ElledorMinimumType MinimumType { get; set; }

        public float MinimumValue { get; set; }

        public ElledorMidType MidType { get; set; }

        public float MidValue { get; set; }

        public ElledorMaximumType MaximumType { get; set; }

        public float MaximumValue { get; set; }
        #endregion

        #region Constructors
        public ElledorColorScaleCondition(string column, ElledorColorScaleType scaleType, Color minimumColor, Color midColor, Color maximumColor,
            ElledorMinimumType minimumType, float minimumValue, ElledorMidType midType, float midValue, ElledorMaximumType maximumType, float maximumValue)
        {
            this.Column = column;
            this.ScaleType = scaleType;
            this.MinimumColor = minimumColor;
            this.MidColor = midColor;
            this.MaximumColor = maximumColor;
            this.MinimumType = minimumType;
            this.MinimumValue = minimumValue;
            this.MidType = midType;
            this.MidValue = midValue;
            this.MaximumType = maximumType;
            this.MaximumValue = maximumValue;
        }
        #endregion
    }

    /// <summary>
    /// An icon of an icon set, shown when the value passes its threshold.
    /// </summary>
    public class ElledorIconSetItem : IElledorCloneable
    {
        #region Properties
        public ElledorIcon Icon { get; set; }

        public ElledorIconSetOperation Operation { get; set; }

        public ElledorIconSetValueType ValueType { get; set; }

        public float Value { get; set; }
        #endregion

        #region Methods
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        #region Constructors
        public ElledorIconSetItem()
        {
        }

        public ElledorIconSetItem(ElledorIcon icon, ElledorIconSetOperation operation, ElledorIconSetValueType valueType, float value)
        {
            this.Icon = icon;
            this.Operation = operation;
            this.ValueType = valueType;
            this.Value = value;
        }
        #endregion
    }

    /// <summary>
    /// An icon in the component, of a set of three to five, by the value's threshold.
    /// </summary>
    public class ElledorIconSetCondition : ElledorBaseCondition
    {
        #region Properties
        public string Column { get; set; }

        public ElledorIconSet IconSet { get; set; }

        public ContentAlignment ContentAlignment { get; set; }

        public ElledorIconSetItem IconSetItem1 { get; set; }

        public ElledorIconSetItem IconSetItem2 { get; set; }

        public ElledorIconSetItem IconSetItem3 { get; set; }

        public ElledorIconSetItem IconSetItem4 { get; set; }

        public ElledorIconSetItem IconSetItem5 { get; set; }
        #endregion

        #region Methods
        public override object Clone()
        {
            var clone = (ElledorIconSetCondition)base.Clone();
            clone.IconSetItem1 = (ElledorIconSetItem)this.IconSetItem1?.Clone();
            clone.IconSetItem2 = (ElledorIconSetItem)this.IconSetItem2?.Clone();
            clone.IconSetItem3 = (ElledorIconSetItem)this.IconSetItem3?.Clone();
            clone.IconSetItem4 = (ElledorIconSetItem)this.IconSetItem4?.Clone();
            clone.IconSetItem5 = (ElledorIconSetItem)this.IconSetItem5?.Clone();
            return clone;
        }
        #endregion

        #region Constructors
        public ElledorIconSetCondition(string column, ElledorIconSet iconSet, ContentAlignment contentAlignment,
            ElledorIconSetItem item1, ElledorIconSetItem item2, ElledorIconSetItem item3, ElledorIconSetItem item4, ElledorIconSetItem item5)
        {
            this.Column = column;
            this.IconSet = iconSet;
            this.ContentAlignment = contentAlignment;
            this.IconSetItem1 = item1;
            this.IconSetItem2 = item2;
            this.IconSetItem3 = item3;
            this.IconSetItem4 = item4;
            this.IconSetItem5 = item5;
        }
        #endregion
    }

    /// <summary>
    /// The conditions of a component, in the order they are checked.
    /// </summary>
    public class ElledorConditionsCollection : CollectionBase<ElledorBaseCondition>
    {
        public ElledorConditionsCollection Clone()
        {
            var clone = new ElledorConditionsCollection();
            foreach (var condition in this) clone.Add((ElledorBaseCondition)condition.Clone());
            return clone;
        }
    }
}
