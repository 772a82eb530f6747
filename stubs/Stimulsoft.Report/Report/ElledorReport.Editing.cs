// Stand-in for the report engine: what the designer reads and sets on the report it edits.
using System;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.Units;

namespace Stimulsoft.Report
{
    public partial class ElledorReport : IDisposable
    {
        #region Fields
        private ElledorDesignerInfo info;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the designer that edits the report.
        /// </summary>
        public IElledorDesignerBase Designer { get; set; }

        /// <summary>
        /// Gets or sets the designer's settings for the report.
        /// </summary>
        public ElledorDesignerInfo Info
        {
            get
            {
                if (this.info == null) this.info = new ElledorDesignerInfo(this);
                return this.info;
            }
            set
            {
                this.info = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the report changed since it was opened or saved.
        /// </summary>
        public bool IsModified { get; set; }

        /// <summary>
        /// Gets or sets whether the report is being written or read (the designer's undo and redo).
        /// </summary>
        public bool IsSerializing { get; set; }

        /// <summary>
        /// Gets or sets the index of the page that the designer shows.
        /// </summary>
        public int CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the name of the file the report was opened from or saved to.
        /// </summary>
        public string ReportFile { get; set; }

        public DateTime ReportChanged { get; set; }

        /// <summary>
        /// Gets or sets the unit of the sizes of the report (hundredths of inch when not set).
        /// </summary>
        public ElledorUnit Unit
        {
            get
            {
                return this.unit ?? ElledorUnit.HundredthsOfInch;
            }
            set
            {
                this.unit = value;
            }
        }

        private ElledorUnit unit;
        #endregion

        #region Methods
        /// <summary>
        /// Returns the page that the designer shows.
        /// </summary>
        public ElledorPage GetCurrentPage()
        {
            if (this.Pages.Count == 0) return null;
            if (this.CurrentPage < 0 || this.CurrentPage >= this.Pages.Count) this.CurrentPage = 0;
            return this.Pages[this.CurrentPage];
        }

        /// <summary>
        /// Returns the selected components of the current page.
        /// </summary>
        public ElledorComponent[] GetSelected()
        {
            var page = this.GetCurrentPage();
            if (page == null) return new ElledorComponent[0];
            var comps = page.GetSelectedComponents();
            var selected = new ElledorComponent[comps.Count];
            comps.CopyTo(selected, 0);
            return selected;
        }

        /// <summary>
        /// Unselects the components of all the pages.
        /// </summary>
        public void ResetSelection()
        {
            foreach (ElledorPage page in this.Pages)
            {
                page.ResetSelection();
            }
        }

        /// <summary>
        /// Applies the styles of the report to its components: each page and component whose ComponentStyle names a
        /// style of the report takes that style.
        /// </summary>
        public void ApplyStyles()
        {
            var comps = this.GetComponents();
            foreach (ElledorPage page in this.Pages) comps.Add(page);

            foreach (ElledorComponent comp in comps)
            {
                var style = string.IsNullOrEmpty(comp.ComponentStyle) ? null : this.Styles[comp.ComponentStyle];
                if (style != null) style.SetStyleToComponent(comp);
            }
        }

        public void Dispose()
        {
            this.Designer = null;
        }
        #endregion
    }
}
