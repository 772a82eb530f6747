// Stand-in for the report engine: the conditions of the components selected on a page.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorPage
    {
        #region Methods
        /// <summary>
        /// Returns a copy of the conditions of the first selected component of the page; empty when none is selected.
        /// </summary>
        public ElledorConditionsCollection GetConditions()
        {
            var comps = this.GetSelectedComponents();
            return comps.Count > 0 ? comps[0].Conditions.Clone() : new ElledorConditionsCollection();
        }

        /// <summary>
        /// Gives each selected component of the page its own copy of the conditions.
        /// </summary>
        public void SetConditions(ElledorConditionsCollection conditions)
        {
            foreach (ElledorComponent comp in this.GetSelectedComponents())
            {
                comp.Conditions = conditions.Clone();
            }
        }
        #endregion
    }
}
