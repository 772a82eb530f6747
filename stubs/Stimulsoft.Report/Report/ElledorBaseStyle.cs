// Stand-in for the report engine: the base of the report's styles, and how a style is written to and read from XML
// (the public properties of plain values, see ElledorTextFormat; no other serializer).
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report
{
    /// <summary>
    /// A named style of a report: of components, charts, cross-tabs or dialogs.
    /// </summary>
    public class ElledorBaseStyle : IElledorPropertyGridObject
    {
        #region Properties
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Gets the conditions under which the style applies to a component.
        /// </summary>
        public ElledorStyleConditionsCollection Conditions { get; private set; } = new ElledorStyleConditionsCollection();

        public ElledorComponentId ComponentId
        {
            get
            {
                return ElledorPropertyGridObjectHelper.GetComponentId(this);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the name, description and conditions of the style; the kinds of styles add their appearance.
        /// </summary>
        public virtual Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            return new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Design, new[] { helper.Name(), helper.Description() } },
                { ElledorPropertyCategories.Data, new[] { helper.StyleConditions() } }
            };
        }

        /// <summary>
        /// Takes the given elements of the style from a component.
        /// </summary>
        public virtual void GetStyleFromComponent(ElledorComponent component, ElledorStyleElements styleElements)
        {
        }

        /// <summary>
        /// Applies the style to a component.
        /// </summary>
        public virtual void SetStyleToComponent(ElledorComponent component)
        {
        }

        /// <summary>
        /// Writes the style as an XML document.
        /// </summary>
        public string SaveToString()
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + this.ToXml().ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Reads a style written by SaveToString.
        /// </summary>
        public static ElledorBaseStyle LoadStyleFromString(string text)
        {
            return FromXml(XDocument.Parse(text).Root);
        }

        internal XElement ToXml()
        {
            var element = new XElement("Style");
            if (!(this is ElledorStyle)) element.Add(new XAttribute("Type", this.GetType().Name));
            ElledorTextFormat.WriteProperties(element, this);
            foreach (ElledorStyleCondition condition in this.Conditions)
            {
                var conditionElement = new XElement("Condition");
                ElledorTextFormat.WriteProperties(conditionElement, condition);
                element.Add(conditionElement);
            }
            return element;
        }

        internal static ElledorBaseStyle FromXml(XElement element)
        {
            string typeName = (string)element.Attribute("Type") ?? "ElledorStyle";
            var style = (ElledorBaseStyle)Activator.CreateInstance(typeof(ElledorBaseStyle).Assembly.GetType("Stimulsoft.Report." + typeName, true));
            ElledorTextFormat.ReadProperties(element, style);
            foreach (XElement conditionElement in element.Elements("Condition"))
            {
                var condition = new ElledorStyleCondition();
                ElledorTextFormat.ReadProperties(conditionElement, condition);
                style.Conditions.Add(condition);
            }
            return style;
        }
        #endregion
    }
}
