// Stand-in for the report engine: what the builder of data bands tells of a band's collapsed state.
using System.Collections;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Engine
{
    public static class ElledorDataBandV2Builder
    {
        #region Methods
        /// <summary>
        /// Returns whether a rendered container is collapsed: its state in the report's InteractionCollapsingStates,
        /// under its name and CollapsingIndex; not collapsed when it has none.
        /// </summary>
        public static bool IsCollapsed(ElledorContainer container, bool isRendering)
        {
            if (container == null) return false;

            var report = container.Report;
            if (report == null || report.InteractionCollapsingStates == null || container.Name == null) return false;

            var states = report.InteractionCollapsingStates[container.Name] as ElledorHashtable;
            if (states == null) return false;

            var state = states[container.CollapsingIndex];
            return state is bool && (bool)state;
        }
        #endregion
    }
}
