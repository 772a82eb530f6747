// Stand-in for the report engine: the aggregate functions (totals) that expressions may call (not computed: no engine).
using System.Runtime.CompilerServices;
using Stimulsoft.Base;
using Stimulsoft.Base.Services;

namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// An aggregate function of the rows of a band: "{Name(Band, Expression)}" in an expression.
    /// </summary>
    public class ElledorAggregateFunctionService : ElledorService
    {
        #region Properties
        /// <summary>
        /// Gets the name that expressions call the function by.
        /// </summary>
        public string ServiceName { get; }
        #endregion

        #region Methods
        [ModuleInitializer]
        internal static void Register()
        {
            foreach (var name in new[] { "Sum", "SumDistinct", "Avg", "Min", "Max", "MinDate", "MaxDate", "Median", "Mode", "First", "Last", "Count", "CountDistinct" })
            {
                ElledorConfig.AddService(ElledorLoadServiceType.AggregateFunction, new ElledorAggregateFunctionService(name));
            }
        }

        public override string ToString()
        {
            return this.ServiceName;
        }
        #endregion

        #region Constructors
        public ElledorAggregateFunctionService(string serviceName)
        {
            this.ServiceName = serviceName;
        }
        #endregion
    }
}
