// Stand-in for the report engine: the constant lines and the strips of a chart.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Chart
{
    /// <summary>
    /// A line drawn across a chart at a constant value.
    /// </summary>
    public class ElledorConstantLines : IElledorPropertyGridObject
    {
        #region Properties
        public string Text { get; set; } = string.Empty;

        public string AxisValue { get; set; } = "1";

        public bool Visible { get; set; } = true;

        public ElledorComponentId ComponentId
        {
            get
            {
                return ElledorComponentId.ElledorConstantLines;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Any level gets only the text, axis value and visibility; the report engine's constant
        /// line also has a line colour, style, width and orientation.
        /// </summary>
        public Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            return new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Text, new[] { helper.Text() } },
                { ElledorPropertyCategories.Data, new[] { helper.AxisValue() } },
                { ElledorPropertyCategories.Behavior, new[] { helper.Visible() } }
            };
        }
        #endregion
    }

    public class ElledorConstantLinesCollection : Collection<ElledorConstantLines>
    {
    }

    /// <summary>
    /// A band drawn across a chart between two values.
    /// </summary>
    public class ElledorStrips : IElledorPropertyGridObject
    {
        #region Properties
        public string Text { get; set; } = string.Empty;

        public string MinValue { get; set; } = "0";

        public string MaxValue { get; set; } = "1";

        public bool Visible { get; set; } = true;

        public ElledorComponentId ComponentId
        {
            get
            {
                return ElledorComponentId.ElledorStrips;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Any level gets only the text, bounds and visibility; the engine's strip also has a brush
        /// and an orientation.
        /// </summary>
        public Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            return new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Text, new[] { helper.Text() } },
                { ElledorPropertyCategories.Data, new[] { helper.MinValue(), helper.MaxValue() } },
                { ElledorPropertyCategories.Behavior, new[] { helper.Visible() } }
            };
        }
        #endregion
    }

    public class ElledorStripsCollection : Collection<ElledorStrips>
    {
    }
}
