// Stand-in for the report engine: the conditions of a component.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorComponent
    {
        #region Properties
        /// <summary>
        /// Gets or sets the conditions that change the component's look when they hold.
        /// </summary>
        public ElledorConditionsCollection Conditions { get; set; } = new ElledorConditionsCollection();
        #endregion
    }
}
