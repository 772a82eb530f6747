// Stand-in for the report engine: writing a report to a file and a page or components to XML, for the designer's
// save, undo/redo and clipboard (the same XML as the report file, see ElledorReport.Serialization.cs).
using System;
using System.Collections.Generic;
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
            return WritePage(page, new ElledorPagesCollection(null));
        }

        /// <summary>
        /// Reads a page from its XML into the page (its components are replaced).
        /// </summary>
        internal static void ReadPageElement(XElement element, ElledorPage page)
        {
            page.Components.Clear();
            ReadPage(element, page, new List<KeyValuePair<ElledorInteraction, string>>());
        }

        /// <summary>
        /// Writes the properties that the designer sets (locks, restrictions, alignment, font, border, lines...) that
        /// differ from a new component's, as attributes named after them.
        /// </summary>
        private static void WriteDesignProperties(XElement element, ElledorComponent comp)
        {
            var type = comp.GetType();
            var defaults = type.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(type) : null;
            foreach (var name in DesignProperties)
            {
                var property = type.GetProperty(name);
                if (property == null || !property.CanWrite || element.Attribute(name) != null) continue;

                var text = ElledorTextFormat.Format(property.GetValue(comp));
                if (text == null || (defaults != null && text == ElledorTextFormat.Format(property.GetValue(defaults)))) continue;

                element.Add(new XAttribute(name, text));
            }
        }

        /// <summary>
        /// Reads the properties that WriteDesignProperties wrote.
        /// </summary>
        private static void ReadDesignProperties(XElement element, ElledorComponent comp)
        {
            var type = comp.GetType();
            foreach (var name in DesignProperties)
            {
                var property = type.GetProperty(name);
                var attribute = element.Attribute(name);
                if (property == null || !property.CanWrite || attribute == null) continue;

                var value = ElledorTextFormat.Parse(attribute.Value, property.PropertyType);
                if (value != null) property.SetValue(comp, value);
            }
        }

        private static readonly string[] DesignProperties =
        {
            "Locked", "Linked", "Restrictions", "Dockable", "HorAlignment", "VertAlignment", "WordWrap", "AllowHtmlTags",
            "Angle", "Font", "TextBrush", "Border", "Columns", "ColumnWidth", "ColumnGaps", "DataSourceName",
            "BusinessObjectGuid", "DataColumn", "File", "Color", "Size", "Style", "Round", "LeftSide", "TopSide",
            "RightSide", "BottomSide", "ReferenceToGuid"
        };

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
