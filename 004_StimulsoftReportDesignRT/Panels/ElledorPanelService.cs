/*
 * Adds an activation flag to designer services: OnActivate sets IsActivate and OnDeactivate clears
 * it, so overrides must call the base to keep it current.
 */
namespace Stimulsoft.Report.Design.RT.Panels
{
    internal abstract class ElledorPanelService : ElledorDesignerInitService
    {
        internal bool IsActivate = false;

        protected ElledorPanelService(ElledorDesignerControl designerControl)
            : base(designerControl)
        {

        }

        public virtual void OnActivate()
        {
            this.IsActivate = true;
        }

        public virtual void OnDeactivate()
        {
            this.IsActivate = false;
        }
    }
}
