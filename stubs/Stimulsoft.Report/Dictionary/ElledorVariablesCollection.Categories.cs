// Stand-in for the report engine: the categories among a dictionary's variables.
namespace Stimulsoft.Report.Dictionary
{
    public partial class ElledorVariablesCollection
    {
        #region Methods
        /// <summary>
        /// Returns whether the collection holds a category of a name.
        /// </summary>
        public bool ContainsCategory(string category)
        {
            foreach (ElledorVariable variable in this)
            {
                if (variable.IsCategory && variable.Category == category) return true;
            }
            return false;
        }

        /// <summary>
        /// Renames a category, and moves its variables to the new name.
        /// </summary>
        public void RenameCategory(string oldName, string newName)
        {
            foreach (ElledorVariable variable in this)
            {
                if (variable.Category != oldName) continue;

                variable.Category = newName;
                if (variable.IsCategory) variable.Name = newName;
            }
        }
        #endregion
    }
}
