// Stand-in for the report engine: a component that holds components.
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A component that holds other components, placed relative to it.
    /// </summary>
    public partial class ElledorContainer : ElledorComponent
    {
        #region Properties
        /// <summary>
        /// Gets the components that the container holds.
        /// </summary>
        public ElledorComponentsCollection Components { get; private set; }

        /// <summary>
        /// Gets or sets the index of this rendered copy among the copies of its template (what a collapsing or a
        /// selection in the viewer refers to).
        /// </summary>
        public int CollapsingIndex { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns all the components inside the container, at every depth, in order.
        /// </summary>
        public ElledorComponentsCollection GetComponents()
        {
            var comps = new ElledorComponentsCollection();
            AddComponents(this.Components, comps);
            return comps;
        }

        /// <summary>
        /// Adds the components of a list and, for the containers among them, their components, at every depth, in order.
        /// </summary>
        internal static void AddComponents(ElledorComponentsCollection components, ElledorComponentsCollection comps)
        {
            foreach (ElledorComponent comp in components)
            {
                comps.Add(comp);
                var child = comp as ElledorContainer;
                if (child != null) AddComponents(child.Components, comps);
            }
        }

        internal override ElledorComponent CloneForRender()
        {
            var clone = (ElledorContainer)base.CloneForRender();
            clone.Components = new ElledorComponentsCollection(clone);
            foreach (ElledorComponent comp in this.Components)
            {
                clone.Components.Add(comp.CloneForRender());
            }
            return clone;
        }
        #endregion

        #region Constructor
        public ElledorContainer()
        {
            this.Components = new ElledorComponentsCollection(this);
        }
        #endregion
    }
}
