// Stand-in for the report engine: writing a report to a file and a page or components to XML, for the designer's
// save, undo/redo and clipboard (the same XML as the report file, see ElledorReport.Serialization.cs).
using System;
using System.Collections;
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
        /// Writes what the designer's property grid, page setup and editors set, as far as it differs from a new object's:
        /// each public read-write property whose value ElledorTextFormat writes, as an attribute named after it (but for
        /// the attributes already written and the properties kept in other forms), then the objects of ObjectProperties,
        /// each as a child element named after its property, whose Type names its class (one per item of a collection),
        /// written in the same way.
        /// </summary>
        private static void WriteDesignProperties(XElement element, object obj)
        {
            ElledorTextFormat.WriteProperties(element, obj, CreateObject(obj.GetType()), PropertiesInOtherForms);
            foreach (var name in ObjectProperties)
            {
                var property = obj.GetType().GetProperty(name);
                var value = property != null ? property.GetValue(obj) : null;
                foreach (var item in value as IEnumerable ?? new[] { value })
                {
                    if (item == null) continue;

                    var child = new XElement(name, new XAttribute("Type", item.GetType().Name));
                    WriteDesignProperties(child, item);
                    element.Add(child);
                }
            }
        }

        /// <summary>
        /// Reads what WriteDesignProperties wrote: an object property gets a new object of the class of its element, a
        /// collection the objects of its elements in place of its items.
        /// </summary>
        private static void ReadDesignProperties(XElement element, object obj)
        {
            ElledorTextFormat.ReadProperties(element, obj, PropertiesInOtherForms);
            foreach (var name in ObjectProperties)
            {
                var property = obj.GetType().GetProperty(name);
                if (property == null) continue;

                var items = property.GetValue(obj) as IList;
                if (items != null) items.Clear();
                foreach (XElement child in element.Elements(name))
                {
                    var item = CreateObject(ClassTypes.Value[(string)child.Attribute("Type")]);
                    ReadDesignProperties(child, item);
                    if (items != null) items.Add(item);
                    else property.SetValue(obj, item);
                }
            }
        }

        /// <summary>
        /// Creates an object of a class through its constructor of the fewest parameters, each given its type's default.
        /// </summary>
        private static object CreateObject(Type type)
        {
            var constructor = type.GetConstructors().OrderBy(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters()
                .Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
        }

        /// <summary>
        /// The properties not kept as attributes of their own names: Type names the class; X, Y, Width and Height place a
        /// component (a page's size is its PageWidth, PageHeight and Margins); Checked is a check box's IsChecked; and the
        /// designer's selection and highlight of the moment.
        /// </summary>
        private static readonly HashSet<string> PropertiesInOtherForms = new HashSet<string>
        {
            "Type", "Left", "Top", "Width", "Height", "Checked", "IsChecked", "IsSelected", "SelectionTick", "HighlightState"
        };

        /// <summary>
        /// The objects (or collections of objects) that the designer's editors set: a page's watermark, a text's format,
        /// the conditions of a component or a series and their icon set items, the filters of a data band, a multi
        /// condition or a series, and a chart's series, constant lines and strips.
        /// </summary>
        private static readonly string[] ObjectProperties =
        {
            "Watermark", "TextFormat", "Conditions", "Filters", "Series", "ConstantLines", "Strips", "IconSetItem1",
            "IconSetItem2", "IconSetItem3", "IconSetItem4", "IconSetItem5"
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
