// Stand-in for the report engine: a report, its pages and rendered pages. No rendering engine: rendering copies
// the enabled pages of the template with their components (see RenderAsync).
using System;
using System.Threading.Tasks;
using Stimulsoft.Base;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Engine;
using Stimulsoft.Report.Render;

namespace Stimulsoft.Report
{
    /// <summary>
    /// A report: its template pages, its data (variables, business objects), its rendered pages and bookmarks.
    /// </summary>
    public partial class ElledorReport
    {
        #region Events
        /// <summary>
        /// Occurs when a component of the report is clicked in the viewer (the sender is the component).
        /// </summary>
        public event EventHandler Click;
        #endregion

        #region Properties
        public string ReportName { get; set; }

        public string ReportAlias { get; set; }

        public string ReportDescription { get; set; }

        /// <summary>
        /// Gets the template pages.
        /// </summary>
        public ElledorPagesCollection Pages { get; private set; }

        /// <summary>
        /// Gets the pages that rendering made, or that the loaded document holds.
        /// </summary>
        public ElledorRenderedPagesCollection RenderedPages { get; private set; }

        /// <summary>
        /// Gets or sets the index of the rendered page the viewer shows.
        /// </summary>
        public int CurrentPrintPage { get; set; }

        public ElledorDictionary Dictionary { get; private set; }

        /// <summary>
        /// Gets or sets the root bookmark (the report) of the bookmarks that rendering made.
        /// </summary>
        public ElledorBookmark Bookmark { get; set; }

        public ElledorStylesCollection Styles { get; private set; }

        public ElledorBusinessObjectsStore BusinessObjectsStore { get; private set; }

        public bool IsRendered { get; set; }

        /// <summary>
        /// Gets or sets whether the report is a rendered document (loaded with LoadDocumentAsync), not a template.
        /// </summary>
        public bool IsDocument { get; set; }

        /// <summary>
        /// Gets or sets whether the report is rendering again for an interaction in the viewer.
        /// </summary>
        public bool IsInteractionRendering { get; set; }

        public bool IsEditedInViewer { get; set; }

        /// <summary>
        /// Gets or sets the collapsed states of the containers: for each container name, an ElledorHashtable from the
        /// CollapsingIndex of a rendered copy to true when it is collapsed.
        /// </summary>
        public ElledorHashtable InteractionCollapsingStates { get; set; }

        /// <summary>
        /// Gets whether the report must be compiled before it renders; the stand-in never compiles.
        /// </summary>
        public bool NeedsCompiling
        {
            get
            {
                return false;
            }
        }

        public ElledorCalculationMode CalculationMode { get; set; }

        /// <summary>
        /// Gets or sets the value of a variable; setting a variable the dictionary does not hold adds it.
        /// </summary>
        public object this[string name]
        {
            get
            {
                var variable = this.Dictionary.Variables[name];
                return variable != null ? variable.ValueObject : null;
            }
            set
            {
                var variable = this.Dictionary.Variables[name];
                if (variable == null) this.Dictionary.Variables.Add(new ElledorVariable(name, value));
                else variable.ValueObject = value;
            }
        }
        #endregion

        #region Methods
        public int GetTotalRenderedPageCount()
        {
            return this.RenderedPages.Count;
        }

        /// <summary>
        /// Returns all the components of the template pages, at every depth.
        /// </summary>
        public ElledorComponentsCollection GetComponents()
        {
            var comps = new ElledorComponentsCollection();
            foreach (ElledorPage page in this.Pages)
            {
                comps.AddRange(page.GetComponents());
            }
            return comps;
        }

        /// <summary>
        /// Returns the component of the template pages with a name; null when there is none.
        /// </summary>
        public ElledorComponent GetComponentByName(string name)
        {
            foreach (ElledorComponent comp in this.GetComponents())
            {
                if (comp.Name == name) return comp;
            }
            return null;
        }

        public void RegBusinessObject(string category, string name, object value)
        {
            this.BusinessObjectsStore.Add(new ElledorBusinessObjectData(category, name, value));
        }

        public void RegBusinessObject(ElledorBusinessObjectsStore store)
        {
            if (store == null || store == this.BusinessObjectsStore) return;
            this.BusinessObjectsStore.AddRange(store);
        }

        public void InvokeClick(object sender, EventArgs e)
        {
            var handler = this.Click;
            if (handler != null) handler(sender, e);
        }

        /// <summary>
        /// Renders the report: each enabled page that is not skipped is copied, with its components, to the rendered
        /// pages (a collapsed container without its components), and the bookmarks are made from the components'
        /// bookmark values.
        /// </summary>
        public Task RenderAsync()
        {
            this.RenderedPages.Clear();
            foreach (ElledorPage page in this.Pages)
            {
                if (!page.Enabled || page.Skip) continue;

                var renderedPage = (ElledorPage)page.CloneForRender();
                this.RenderedPages.Add(renderedPage);
                RemoveCollapsedComponents(renderedPage);
            }

            this.BuildBookmarks();
            this.IsRendered = true;
            if (this.CurrentPrintPage >= this.RenderedPages.Count) this.CurrentPrintPage = Math.Max(0, this.RenderedPages.Count - 1);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns a copy of the report's template (written and read back).
        /// </summary>
        public async Task<object> CloneAsync()
        {
            using (var stream = new System.IO.MemoryStream())
            {
                await this.SaveAsync(stream);
                stream.Seek(0, System.IO.SeekOrigin.Begin);

                var report = new ElledorReport();
                await report.LoadAsync(stream);
                return report;
            }
        }

        private static void RemoveCollapsedComponents(ElledorContainer container)
        {
            foreach (ElledorComponent comp in container.Components)
            {
                var child = comp as ElledorContainer;
                if (child == null) continue;

                if (ElledorDataBandV2Builder.IsCollapsed(child, true)) child.Components.Clear();
                else RemoveCollapsedComponents(child);
            }
        }

        private void BuildBookmarks()
        {
            this.Bookmark = new ElledorBookmark(string.IsNullOrEmpty(this.ReportAlias) ? this.ReportName : this.ReportAlias, null);
            foreach (ElledorPage page in this.RenderedPages)
            {
                AddBookmarks(page, this.Bookmark);
            }
        }

        private static void AddBookmarks(ElledorComponent comp, ElledorBookmark parent)
        {
            if (comp.BookmarkValue != null && comp.BookmarkValue.ToString().Length > 0)
            {
                var bookmark = new ElledorBookmark(comp.BookmarkValue.ToString(), comp.Guid);
                parent.Bookmarks.Add(bookmark);
                parent = bookmark;
            }

            var container = comp as ElledorContainer;
            if (container == null) return;

            foreach (ElledorComponent child in container.Components)
            {
                AddBookmarks(child, parent);
            }
        }

        private void Clear()
        {
            this.Pages.Clear();
            this.RenderedPages.Clear();
            this.Dictionary.Variables.Clear();
            this.Styles.Clear();
            this.Bookmark = null;
            this.InteractionCollapsingStates = null;
            this.CurrentPrintPage = 0;
            this.IsRendered = false;
            this.IsDocument = false;
            this.IsEditedInViewer = false;
        }
        #endregion

        #region Constructor
        public ElledorReport()
        {
            this.ReportName = "Report";
            this.ReportAlias = string.Empty;
            this.ReportDescription = string.Empty;
            this.Pages = new ElledorPagesCollection(this);
            this.RenderedPages = new ElledorRenderedPagesCollection(this);
            this.Dictionary = new ElledorDictionary { Report = this };
            this.Styles = new ElledorStylesCollection();
            this.BusinessObjectsStore = new ElledorBusinessObjectsStore();
            this.CalculationMode = ElledorCalculationMode.Interpretation;
            this.Pages.Add(new ElledorPage(this) { Name = "Page1" });
        }
        #endregion
    }
}
