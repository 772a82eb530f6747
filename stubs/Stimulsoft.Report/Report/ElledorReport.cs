// Stand-in for the report engine: a report, its pages and rendered pages. No layout or expression engine: rendering
// copies the enabled pages of the template with their components and puts the values in (see RenderAsync).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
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
        /// Sets the value of a variable; setting a variable the dictionary does not hold adds it.
        /// </summary>
        public object this[string name]
        {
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
        /// bookmark values. In the copied texts, {Name} takes the value of the dictionary's variable of that name and
        /// {Object.Property} the property of the business object registered under that name; a data band whose
        /// business object is registered as a list is copied once per item, in the band's Sort order.
        /// </summary>
        public Task RenderAsync()
        {
            this.RenderedPages.Clear();
            foreach (ElledorPage page in this.Pages)
            {
                if (!page.Enabled || page.Skip) continue;

                var renderedPage = (ElledorPage)page.CloneForRender();
                this.RenderedPages.Add(renderedPage);
                this.RenderData(renderedPage, new Dictionary<string, object>());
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

        /// <summary>
        /// Puts the values into the texts of a rendered container, and copies each data band whose business object is
        /// registered as a list once per item, one below the other; items holds the current item of each business
        /// object.
        /// </summary>
        private void RenderData(ElledorContainer container, Dictionary<string, object> items)
        {
            for (int index = 0; index < container.Components.Count; index++)
            {
                var text = container.Components[index] as ElledorText;
                if (text != null && text.Text != null && text.Text.Value != null) text.Text.Value = this.GetText(text.Text.Value, items);

                var dataBand = container.Components[index] as ElledorDataBand;
                var businessObject = dataBand != null ? dataBand.BusinessObject : null;
                var list = businessObject != null ? this.GetData(businessObject.Name, items) as IEnumerable : null;
                if (list == null || list is string)
                {
                    var child = container.Components[index] as ElledorContainer;
                    if (child != null) this.RenderData(child, items);
                    continue;
                }

                container.Components.RemoveAt(index);
                int count = 0;
                foreach (object item in SortItems(list, dataBand.Sort))
                {
                    var copy = (ElledorDataBand)dataBand.CloneForRender();
                    copy.Top = dataBand.Top + count * dataBand.Height;
                    copy.CollapsingIndex = count++;
                    container.Components.Insert(index++, copy);
                    this.RenderData(copy, new Dictionary<string, object>(items) { [businessObject.Name] = item });
                }
                index--;
            }
        }

        /// <summary>
        /// Returns a text with each {Name} and {Object.Property} that names a variable or a registered business object
        /// replaced by its value; anything else is kept as written.
        /// </summary>
        private string GetText(string text, Dictionary<string, object> items)
        {
            return Regex.Replace(text, @"\{([^{}]+)\}", match =>
            {
                string[] path = match.Groups[1].Value.Trim().Split('.');
                var variable = path.Length == 1 ? this.Dictionary.Variables[path[0]] : null;
                object data = variable != null ? variable.ValueObject : this.GetData(path[0], items);
                if (variable == null && (data == null || path.Length == 1)) return match.Value;

                if (variable == null) data = GetValue(ElledorBusinessObjectHelper.GetElement(data), path.Skip(1));
                return Convert.ToString(data);
            });
        }

        /// <summary>
        /// Returns the current item of a business object, or else the object registered under its name.
        /// </summary>
        private object GetData(string name, Dictionary<string, object> items)
        {
            object item;
            if (items.TryGetValue(name, out item)) return item;

            var data = this.BusinessObjectsStore.FirstOrDefault(d => d.Name == name);
            return data != null ? data.BusinessObjectValue : null;
        }

        /// <summary>
        /// Returns the items of a list in the order of a band's Sort: a direction (ASC or DESC), then the path of the
        /// property to sort by, and again for each further key.
        /// </summary>
        private static IEnumerable<object> SortItems(IEnumerable list, string[] sort)
        {
            var items = list.Cast<object>();
            IOrderedEnumerable<object> sorted = null;
            for (int index = 0; sort != null && index < sort.Length; index++)
            {
                bool descending = sort[index] == "DESC";
                if (!descending && sort[index] != "ASC") continue;

                string[] path = sort.Skip(index + 1).TakeWhile(s => s != "ASC" && s != "DESC").ToArray();
                Func<object, object> key = item => GetValue(item, path);
                if (sorted == null) sorted = descending ? items.OrderByDescending(key) : items.OrderBy(key);
                else sorted = descending ? sorted.ThenByDescending(key) : sorted.ThenBy(key);
            }
            return sorted ?? items;
        }

        /// <summary>
        /// Returns the value of a path of properties of an object; null when a property is missing.
        /// </summary>
        private static object GetValue(object value, IEnumerable<string> path)
        {
            foreach (string name in path)
            {
                var property = value != null ? value.GetType().GetRuntimeProperty(name) : null;
                value = property != null ? property.GetValue(value) : null;
            }
            return value;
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
            this.Dictionary.BusinessObjects.Clear();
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
