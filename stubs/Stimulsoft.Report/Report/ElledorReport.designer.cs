// Stand-in for the report engine: writing a report to a file and a page or components to XML, for the designer's
// save, undo/redo and clipboard (the same XML as the report file, see ElledorReport.Serialization.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Stimulsoft.Base;
using Stimulsoft.Base.Services;
using Stimulsoft.Report.Components;
using Windows.Storage;

namespace Stimulsoft.Report
{
    public partial class ElledorReport
    {
        #region Constructor
        /// <summary>
        /// Registers a prototype of each component the designer places as a service of the engine, once.
        /// </summary>
        static ElledorReport()
        {
            var components = new ElledorComponent[]
            {
                new ElledorReportTitleBand(), new ElledorReportSummaryBand(), new ElledorPageHeaderBand(),
                new ElledorPageFooterBand(), new ElledorGroupHeaderBand(), new ElledorGroupFooterBand(),
                new ElledorHeaderBand(), new ElledorFooterBand(), new ElledorColumnHeaderBand(),
                new ElledorColumnFooterBand(), new ElledorDataBand(), new ElledorHierarchicalBand(), new ElledorChildBand(),
                new ElledorEmptyBand(), new ElledorOverlayBand(), new ElledorCrossGroupHeaderBand(),
                new ElledorCrossGroupFooterBand(), new ElledorCrossHeaderBand(), new ElledorCrossFooterBand(),
                new ElledorCrossDataBand(), new ElledorText(), new ElledorTextInCells(), new ElledorRichText(),
                new ElledorImage(), new BarCodes.ElledorBarCode(), new ElledorShape(), new ElledorPanel(),
                new ElledorClone(), new ElledorCheckBox(), new ElledorSubReport(), new ElledorZipCode(),
                new Chart.ElledorChart(), new CrossTab.ElledorCrossTab(), new Components.Table.ElledorTable(),
                new ElledorHorizontalLinePrimitive(), new ElledorVerticalLinePrimitive(), new ElledorRectanglePrimitive(),
                new ElledorRoundedRectanglePrimitive()
            };
            foreach (var comp in components)
            {
                ElledorConfig.AddService(ElledorLoadServiceType.OnlyParentReportAndRtDesigner, comp);
                if (comp.PermanentInToolbox) ElledorConfig.AddService(ElledorLoadServiceType.Style, comp);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the report template to a file.
        /// </summary>
        public async Task SaveAsync(StorageFile file)
        {
            await FileIO.WriteTextAsync(file, this.Write(false).ToString());
        }

        /// <summary>
        /// Returns the XML of the report template.
        /// </summary>
        internal XElement WriteReportElement()
        {
            return this.Write(false).Root;
        }

        /// <summary>
        /// Reads the report template from its XML.
        /// </summary>
        internal void ReadReportElement(XElement element)
        {
            this.Read(new XDocument(element), false);
        }

        /// <summary>
        /// Returns the XML of a page: its element in a report file.
        /// </summary>
        internal static XElement WritePageElement(ElledorPage page)
        {
            var element = new XElement("Page");
            WriteComponent(element, page, new ElledorPagesCollection(null));
            element.Add(new XAttribute("PageWidth", Format(page.PageWidth)));
            element.Add(new XAttribute("PageHeight", Format(page.PageHeight)));
            element.Add(new XAttribute("Margins", string.Join(",", new[] { page.Margins.Left, page.Margins.Right, page.Margins.Top, page.Margins.Bottom }.Select(Format))));
            element.Add(new XAttribute("Orientation", page.Orientation.ToString()));
            return element;
        }

        /// <summary>
        /// Reads a page from its XML into the page (its components are replaced).
        /// </summary>
        internal static void ReadPageElement(XElement element, ElledorPage page)
        {
            page.Components.Clear();
            ReadComponent(element, page, new List<KeyValuePair<ElledorInteraction, string>>());
            page.PageWidth = ReadDouble(element, "PageWidth", page.PageWidth);
            page.PageHeight = ReadDouble(element, "PageHeight", page.PageHeight);
            string margins = (string)element.Attribute("Margins");
            if (margins != null)
            {
                double[] values = margins.Split(',').Select(v => double.Parse(v.Trim(), CultureInfo.InvariantCulture)).ToArray();
                page.Margins = new ElledorMargins(values[0], values[1], values[2], values[3]);
            }
            string orientation = (string)element.Attribute("Orientation");
            if (orientation != null) page.Orientation = (ElledorPageOrientation)Enum.Parse(typeof(ElledorPageOrientation), orientation);
        }

        /// <summary>
        /// Returns the XML of a component (with the components it holds).
        /// </summary>
        internal static XElement WriteComponentElement(ElledorComponent comp)
        {
            var element = new XElement("Component");
            WriteComponent(element, comp, new ElledorPagesCollection(null));
            return element;
        }

        /// <summary>
        /// Makes a component from its XML.
        /// </summary>
        internal static ElledorComponent ReadComponentElement(XElement element)
        {
            var comp = CreateComponent((string)element.Attribute("Type"));
            ReadComponent(element, comp, new List<KeyValuePair<ElledorInteraction, string>>());
            return comp;
        }
        #endregion
    }
}
