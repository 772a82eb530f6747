// Stand-in for the report engine: what the restrictions, the lock and the inheritance of a component allow.
namespace Stimulsoft.Report.Components
{
    public static class ElledorRestrictionsHelper
    {
        #region Methods
        public static bool IsAllowMove(ElledorComponent comp)
        {
            return IsAllowChangePosition(comp) && (comp.Restrictions & ElledorRestrictions.AllowMove) != 0;
        }

        public static bool IsAllowResize(ElledorComponent comp)
        {
            return IsAllowChangePosition(comp) && (comp.Restrictions & ElledorRestrictions.AllowResize) != 0;
        }

        public static bool IsAllowSelect(ElledorComponent comp)
        {
            return (comp.Restrictions & ElledorRestrictions.AllowSelect) != 0;
        }

        public static bool IsAllowChange(ElledorComponent comp)
        {
            return !comp.Inherited && (comp.Restrictions & ElledorRestrictions.AllowChange) != 0;
        }

        /// <summary>
        /// Returns whether the component may be moved or resized at all: it is neither locked nor inherited.
        /// </summary>
        public static bool IsAllowChangePosition(ElledorComponent comp)
        {
            return !comp.Locked && !comp.Inherited;
        }
        #endregion
    }
}
