// Stand-in for the report engine: writes a report or a page as XML, and reads it back, for the designer's undo/redo.
using System.Xml.Linq;
using Stimulsoft.Base.Serializing;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report
{
    public class ElledorReportObjectStringConverter : ElledorObjectStringConverter
    {
        #region Methods
        public override string ObjectToString(object value)
        {
            var page = value as ElledorPage;
            if (page != null) return ElledorReport.WritePageElement(page).ToString();
            return ((ElledorReport)value).WriteReportElement().ToString();
        }

        public override void StringToObject(string text, object value)
        {
            var element = XElement.Parse(text);
            var page = value as ElledorPage;
            if (page != null) ElledorReport.ReadPageElement(element, page);
            else ((ElledorReport)value).ReadReportElement(element);
        }
        #endregion
    }
}
