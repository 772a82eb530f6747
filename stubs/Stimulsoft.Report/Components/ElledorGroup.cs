// Stand-in for the report engine: a group of components copied from a page (the designer's clipboard), written
// as XML and read back.
using System.Xml.Linq;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A group of components pasted together: the designer selects it as one component (shown in the property grid),
    /// with no place of its own, so a press on the page goes to the components under it.
    /// </summary>
    public class ElledorGroup : ElledorComponent
    {
        #region Properties
        /// <summary>
        /// Gets the components of the group: copies of the components copied.
        /// </summary>
        public ElledorComponentsCollection Components { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a group of copies of the selected components of the page (a selected container brings its
        /// components; a component inside a selected container is not copied twice).
        /// </summary>
        public static ElledorGroup GetGroupFromPage(ElledorPage page)
        {
            var group = new ElledorGroup();
            foreach (ElledorComponent comp in page.GetSelectedComponents())
            {
                if (!ElledorComponent.IsInSelected(comp)) group.Components.Add((ElledorComponent)comp.Clone());
            }
            return group;
        }

        /// <summary>
        /// Returns the XML document of the group, its root element named after the application.
        /// </summary>
        public string ToString(string application)
        {
            var root = new XElement("ElledorGroup", new XAttribute("Application", application));
            foreach (ElledorComponent comp in this.Components)
            {
                root.Add(ElledorReport.WriteComponentElement(comp));
            }
            return new XDeclaration("1.0", "utf-8", null) + new XDocument(root).ToString();
        }

        /// <summary>
        /// Reads a group that ToString wrote for the application.
        /// </summary>
        /// <exception cref="System.FormatException">The text is not a group of the application.</exception>
        public static object CreateFromString(string text, string application)
        {
            var root = XDocument.Parse(text).Root;
            if (root == null || root.Name.LocalName != "ElledorGroup" || (string)root.Attribute("Application") != application)
                throw new System.FormatException("The text is not a group of components of " + application + ".");

            var group = new ElledorGroup();
            foreach (var element in root.Elements("Component"))
            {
                group.Components.Add(ElledorReport.ReadComponentElement(element));
            }
            return group;
        }
        #endregion

        #region Constructor
        public ElledorGroup()
        {
            this.Components = new ElledorComponentsCollection();
        }
        #endregion
    }
}
