using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT
{
    /// <summary>
    /// Puts pasted components on the designer's current page: each with a name that no other component of the report
    /// takes, selected, the bands docked.
    /// </summary>
    internal static class ElledorInsertionComponents
    {
        #region Methods
        /// <summary>
        /// Adds the components of the group to the current page, selected alone, renamed where their names are taken.
        /// </summary>
        public static void InsertGroups(ElledorDesignerControl designer, ElledorGroup group, bool setNewNames)
        {
            var page = designer.Report.GetCurrentPage();
            // Insert renames only selected components, so clearing the selection limits it to the
            // pasted ones.
            page.ResetSelection();
            group.Parent = page;

            foreach (ElledorComponent comp in group.Components)
            {
                page.Components.Add(comp);
                comp.Select();
            }

            Insert(designer, setNewNames);
        }

        /// <summary>
        /// Names the selected components of the current page (new names for all of them when asked, else for those
        /// whose names are empty or taken by another component) and docks the page's bands.
        /// </summary>
        public static void Insert(ElledorDesignerControl designer, bool setNewNames)
        {
            var report = designer.Report;
            var page = report.GetCurrentPage();

            foreach (ElledorComponent comp in page.GetSelectedComponents())
            {
                // A component keeps its name when no new names are asked for and its name is
                // non-empty and unique in the report.
                if (!setNewNames && !string.IsNullOrEmpty(comp.Name) && !IsNameTaken(report, comp)) continue;

                // The old name is kept so it can be restored if no new name is produced.
                var name = comp.Name;
                comp.Name = null;
                comp.Name = ElledorNameCreation.CreateName(report, ElledorNameCreation.GenerateName(report, comp.LocalizedName, comp.GetType()));
                if (string.IsNullOrEmpty(comp.Name)) comp.Name = name;
            }

            // Bands are docked only after every component has its name.
            page.Correct(false);
        }

        private static bool IsNameTaken(ElledorReport report, ElledorComponent comp)
        {
            foreach (ElledorComponent other in report.GetComponents())
            {
                // Components are compared by reference across the whole report, so the component
                // never counts against its own name.
                if (other != comp && other.Name == comp.Name) return true;
            }
            return false;
        }
        #endregion
    }
}
