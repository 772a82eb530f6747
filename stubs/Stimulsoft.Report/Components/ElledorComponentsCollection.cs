// Stand-in for the report engine: a list of components.
using System.Collections;
using System.Collections.Generic;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A list of components; the list of a container makes the container the parent of what it holds.
    /// </summary>
    public partial class ElledorComponentsCollection : CollectionBase<ElledorComponent>
    {
        #region Fields
        private readonly ElledorContainer owner;
        #endregion

        #region Methods
        public void AddRange(IEnumerable<ElledorComponent> comps)
        {
            foreach (ElledorComponent comp in comps)
            {
                this.Add(comp);
            }
        }

        protected override void InsertItem(int index, ElledorComponent item)
        {
            if (this.owner != null) item.Parent = this.owner;
            base.InsertItem(index, item);
        }
        #endregion

        #region Constructors
        public ElledorComponentsCollection()
        {
        }

        internal ElledorComponentsCollection(ElledorContainer owner)
        {
            this.owner = owner;
        }
        #endregion
    }
}
