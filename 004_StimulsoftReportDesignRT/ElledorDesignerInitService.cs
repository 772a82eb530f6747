/*
 * Base for designer services: it keeps the designer control given at construction and offers a
 * Localize hook that is empty by default.
 */
namespace Stimulsoft.Report.Design.RT
{
    internal abstract class ElledorDesignerInitService
    {
        internal readonly ElledorDesignerControl DesignerControl;

        public ElledorDesignerInitService(ElledorDesignerControl designer)
        {
            this.DesignerControl = designer;
        }

        public virtual void Localize() { }
    }
}
