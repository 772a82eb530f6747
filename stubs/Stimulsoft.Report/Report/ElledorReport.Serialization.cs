// Stand-in for the report engine: how a report is read from and written to a file.
//
// The stand-in's report file (.mrt, a template) and document file (.mdc, rendered pages) are plain XML:
//
//   <ElledorReport ReportName="Report1" ReportAlias="" ReportDescription="" [IsDocument="true"]>
//     <Variable Name="Title" Value="Sales" [Type="System.String"] [Category=".."] [RequestFromUser="true"] ... />
//     <BusinessObject Name="People" [Guid=".."] ...><Column Name="FirstName" Type="System.String" /></BusinessObject>
//     <Style Name="InteractionSelectedStyle" Brush="#FFB0D0FF" />
//     <Page Name="Page1" [Alias=".."] [Guid=".."] [PageWidth="827"] [PageHeight="1169"] [Margins="39,39,39,39"]
//           [Orientation="Portrait|Landscape"] [Enabled="false"] [Skip="true"] [Brush="#FFFFFFFF"] [Bookmark=".."]>
//       <Component Type="Text" Name="Text1" Text="Hello" X="0" Y="0" Width="300" Height="30" />
//       <Component Type="DataBand" Name="DataBand1" X="0" Y="40" Width="749" Height="30" [Sort="ASC,Name"]
//                  [Collapsing="true"] [Selection="true"]>
//         <Component Type="Text" Name="Text2" Text="{People.FirstName}" X="0" Y="0" Width="200" Height="30" />
//       </Component>
//     </Page>
//   </ElledorReport>
//
// The Variable and BusinessObject elements are those of a dictionary file (see ElledorDictionary.File.cs).
// Sizes are in hundredths of inch (a default page is A4, 827 x 1169, with margins of 39); X and Y of a component are
// relative to its parent: the page inside its margins, or its container. Component Type is the name of the component's
// class without its Elledor prefix (Text, CheckBox, Container, DataBand, Chart, PageHeaderBand, Image...).
// Every component also takes, all optional:
// Guid, Brush ("#AARRGGBB" or "#RRGGBB"), Bookmark, Tag, Hyperlink, Editable="true" (Text, CheckBox),
// Values="true/false" and Checked="true|false" (CheckBox), DrillDownPage="Page2" (a click opens that page as a
// report of its own; the page is then skipped when the report renders) and SortingColumn="DataBand1.Name" (a click
// sorts the band by that column). Texts are kept as written; rendering puts the values in (see RenderAsync).
// A component or page also takes, as an attribute named after it, each other public read-write property whose value is a
// string, bool, number, enum, colour, brush, expression, font or border (as ElledorTextFormat writes it) and differs from
// a new one's: ComponentStyle="Style1", CanGrow="True", Locked="True", Font="Arial;10;Bold", PaperSize="Letter",
// DataRelationName="..", CountData="5"... (X, Y, Width, Height, Type and Checked keep the meanings above). The objects
// that the editors set are child elements named after their properties, whose Type names the class, with their own such
// properties as attributes, one element per item of a collection:
//       <Component Type="Text" Name="Text3" Text="{Sum}" ... ComponentStyle="Style1">
//         <TextFormat Type="ElledorNumberFormatService" DecimalDigits="0" />
//         <Conditions Type="ElledorCondition" Column="Sum" Value1="0" TextColor="#FFFF0000" Enabled="True" />
//       </Component>
// These are a page's Watermark, a text's TextFormat, the Conditions of a component (an icon set condition's IconSetItem1
// to IconSetItem5 in it), the Filters of a data band and of a multi condition, and a chart's Series (each with its
// Conditions and Filters), ConstantLines and Strips.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Windows.Storage;

namespace Stimulsoft.Report
{
    public partial class ElledorReport
    {
        #region Methods.Load
        /// <summary>
        /// Loads a report template from a file.
        /// </summary>
        public async Task LoadAsync(StorageFile file)
        {
            string text = await FileIO.ReadTextAsync(file);
            this.Read(XDocument.Parse(text), false);
        }

        /// <summary>
        /// Loads a report template from a stream.
        /// </summary>
        public Task LoadAsync(Stream stream)
        {
            this.Read(XDocument.Load(stream), false);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Loads a rendered document from a file: its pages become the rendered pages.
        /// </summary>
        public async Task LoadDocumentAsync(StorageFile file)
        {
            string text = await FileIO.ReadTextAsync(file);
            this.Read(XDocument.Parse(text), true);
        }

        private void Read(XDocument document, bool asDocument)
        {
            XElement root = document.Root;
            if (root == null || root.Name.LocalName != "ElledorReport")
                throw new FormatException("The file is not a report: its root element is not ElledorReport.");

            this.Clear();
            this.ReportName = (string)root.Attribute("ReportName") ?? "Report";
            this.ReportAlias = (string)root.Attribute("ReportAlias") ?? string.Empty;
            this.ReportDescription = (string)root.Attribute("ReportDescription") ?? string.Empty;

            this.Dictionary.MergeXml(root);

            foreach (XElement element in root.Elements("Style"))
            {
                this.Styles.Add(ElledorBaseStyle.FromXml(element));
            }

            var pages = asDocument ? (ElledorPagesCollection)this.RenderedPages : this.Pages;
            var drillDowns = new List<KeyValuePair<ElledorInteraction, string>>();
            foreach (XElement element in root.Elements("Page"))
            {
                var page = new ElledorPage(this);
                ReadPage(element, page, drillDowns);
                pages.Add(page);
            }

            foreach (var drillDown in drillDowns)
            {
                var target = pages.FirstOrDefault(p => p.Name == drillDown.Value);
                if (target == null) continue;

                drillDown.Key.DrillDownPage = target;
                drillDown.Key.DrillDownPageGuid = target.Guid;
                if (!asDocument) target.Skip = true;
            }

            if (asDocument)
            {
                this.IsDocument = true;
                this.IsRendered = true;
                this.BuildBookmarks();
            }
        }

        private static void ReadPage(XElement element, ElledorPage page, List<KeyValuePair<ElledorInteraction, string>> drillDowns)
        {
            ReadComponent(element, page, drillDowns);
            page.PageWidth = ReadDouble(element, "PageWidth", page.PageWidth);
            page.PageHeight = ReadDouble(element, "PageHeight", page.PageHeight);
            page.Skip = ReadBool(element, "Skip", false);
            string margins = (string)element.Attribute("Margins");
            if (margins != null)
            {
                double[] values = margins.Split(',').Select(v => double.Parse(v.Trim(), CultureInfo.InvariantCulture)).ToArray();
                page.Margins = new ElledorMargins(values[0], values[1], values[2], values[3]);
            }
            string orientation = (string)element.Attribute("Orientation");
            if (orientation != null) page.Orientation = (ElledorPageOrientation)Enum.Parse(typeof(ElledorPageOrientation), orientation);
        }

        private static void ReadComponent(XElement element, ElledorComponent comp, List<KeyValuePair<ElledorInteraction, string>> drillDowns)
        {
            comp.Name = (string)element.Attribute("Name");
            comp.Alias = (string)element.Attribute("Alias");
            comp.Guid = (string)element.Attribute("Guid") ?? comp.Guid;
            comp.Enabled = ReadBool(element, "Enabled", true);
            comp.BookmarkValue = (string)element.Attribute("Bookmark");
            comp.TagValue = (string)element.Attribute("Tag");
            comp.HyperlinkValue = (string)element.Attribute("Hyperlink");
            var brush = ReadBrush(element);
            if (brush != null) comp.Brush = brush;

            if (!(comp is ElledorPage))
            {
                comp.Left = ReadDouble(element, "X", 0);
                comp.Top = ReadDouble(element, "Y", 0);
                comp.Width = ReadDouble(element, "Width", 0);
                comp.Height = ReadDouble(element, "Height", 0);
            }

            var text = comp as ElledorText;
            if (text != null)
            {
                text.Text = new ElledorExpression((string)element.Attribute("Text") ?? string.Empty);
                text.Editable = ReadBool(element, "Editable", false);
            }

            var checkBox = comp as ElledorCheckBox;
            if (checkBox != null)
            {
                checkBox.Editable = ReadBool(element, "Editable", false);
                checkBox.Values = (string)element.Attribute("Values") ?? checkBox.Values;
                checkBox.IsChecked = ReadBool(element, "Checked", false);
            }

            var dataBand = comp as ElledorDataBand;
            if (dataBand != null)
            {
                string sort = (string)element.Attribute("Sort");
                if (!string.IsNullOrEmpty(sort)) dataBand.Sort = sort.Split(',').Select(s => s.Trim()).ToArray();
            }

            ReadInteraction(element, comp, drillDowns);
            ReadDesignProperties(element, comp);

            var container = comp as ElledorContainer;
            if (container == null) return;

            foreach (XElement child in element.Elements("Component"))
            {
                var childComp = CreateComponent((string)child.Attribute("Type"));
                container.Components.Add(childComp);
                ReadComponent(child, childComp, drillDowns);
            }
        }

        private static void ReadInteraction(XElement element, ElledorComponent comp, List<KeyValuePair<ElledorInteraction, string>> drillDowns)
        {
            string drillDownPage = (string)element.Attribute("DrillDownPage");
            string sortingColumn = (string)element.Attribute("SortingColumn");
            bool collapsing = ReadBool(element, "Collapsing", false);
            bool selection = ReadBool(element, "Selection", false);
            if (drillDownPage == null && sortingColumn == null && !collapsing && !selection) return;

            var interaction = comp is ElledorContainer ? new ElledorBandInteraction { CollapsingEnabled = collapsing, SelectionEnabled = selection } : new ElledorInteraction();
            if (drillDownPage != null)
            {
                interaction.DrillDownEnabled = true;
                drillDowns.Add(new KeyValuePair<ElledorInteraction, string>(interaction, drillDownPage));
            }
            if (sortingColumn != null)
            {
                interaction.SortingEnabled = true;
                interaction.SortingColumn = sortingColumn;
            }
            comp.Interaction = interaction;
        }

        private static ElledorComponent CreateComponent(string type)
        {
            Type componentType;
            return ClassTypes.Value.TryGetValue("Elledor" + type, out componentType) && typeof(ElledorComponent).IsAssignableFrom(componentType)
                ? (ElledorComponent)Activator.CreateInstance(componentType) : new ElledorComponent();
        }

        /// <summary>
        /// The classes of the engine (the first of each name), by their names: the components and the objects they hold;
        /// looked up once, when a report is first read.
        /// </summary>
        private static readonly Lazy<Dictionary<string, Type>> ClassTypes = new Lazy<Dictionary<string, Type>>(() =>
            typeof(ElledorReport).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract)
                .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First()));

        private static bool ReadBool(XElement element, string name, bool defaultValue)
        {
            string value = (string)element.Attribute(name);
            return value == null ? defaultValue : string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        private static double ReadDouble(XElement element, string name, double defaultValue)
        {
            string value = (string)element.Attribute(name);
            return value == null ? defaultValue : double.Parse(value, CultureInfo.InvariantCulture);
        }

        private static ElledorBrush ReadBrush(XElement element)
        {
            string value = (string)element.Attribute("Brush");
            if (string.IsNullOrEmpty(value)) return null;

            return new ElledorSolidBrush(ElledorTextFormat.ParseColor(value));
        }
        #endregion

        #region Methods.Save
        /// <summary>
        /// Writes the report template to a stream.
        /// </summary>
        public Task SaveAsync(Stream stream)
        {
            this.Write(false).Save(stream);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Writes the rendered pages, as a document, to a file.
        /// </summary>
        public async Task SaveDocumentAsync(StorageFile file)
        {
            await FileIO.WriteTextAsync(file, this.Write(true).ToString());
        }

        private XDocument Write(bool asDocument)
        {
            var root = new XElement("ElledorReport",
                new XAttribute("ReportName", this.ReportName ?? string.Empty),
                new XAttribute("ReportAlias", this.ReportAlias ?? string.Empty),
                new XAttribute("ReportDescription", this.ReportDescription ?? string.Empty));
            if (asDocument) root.Add(new XAttribute("IsDocument", "true"));

            this.Dictionary.WriteXml(root);

            foreach (ElledorBaseStyle style in this.Styles)
            {
                root.Add(style.ToXml());
            }

            var pages = asDocument ? (ElledorPagesCollection)this.RenderedPages : this.Pages;
            foreach (ElledorPage page in pages)
            {
                root.Add(WritePage(page, pages));
            }

            return new XDocument(root);
        }

        private static XElement WritePage(ElledorPage page, ElledorPagesCollection pages)
        {
            var element = new XElement("Page");
            element.Add(new XAttribute("PageWidth", Format(page.PageWidth)));
            element.Add(new XAttribute("PageHeight", Format(page.PageHeight)));
            element.Add(new XAttribute("Margins", string.Join(",", new[] { page.Margins.Left, page.Margins.Right, page.Margins.Top, page.Margins.Bottom }.Select(Format))));
            element.Add(new XAttribute("Orientation", page.Orientation.ToString()));
            if (page.Skip) element.Add(new XAttribute("Skip", "true"));
            WriteComponent(element, page, pages);
            return element;
        }

        private static void WriteComponent(XElement element, ElledorComponent comp, ElledorPagesCollection pages)
        {
            if (!(comp is ElledorPage)) element.Add(new XAttribute("Type", GetComponentType(comp)));
            if (comp.Name != null) element.Add(new XAttribute("Name", comp.Name));
            if (comp.Alias != null) element.Add(new XAttribute("Alias", comp.Alias));
            element.Add(new XAttribute("Guid", comp.Guid));
            if (!comp.Enabled) element.Add(new XAttribute("Enabled", "false"));
            if (comp.BookmarkValue != null) element.Add(new XAttribute("Bookmark", comp.BookmarkValue.ToString()));
            if (comp.TagValue != null) element.Add(new XAttribute("Tag", comp.TagValue.ToString()));
            if (comp.HyperlinkValue != null) element.Add(new XAttribute("Hyperlink", comp.HyperlinkValue.ToString()));
            WriteBrush(element, comp.Brush);

            if (!(comp is ElledorPage))
            {
                element.Add(new XAttribute("X", Format(comp.Left)));
                element.Add(new XAttribute("Y", Format(comp.Top)));
                element.Add(new XAttribute("Width", Format(comp.Width)));
                element.Add(new XAttribute("Height", Format(comp.Height)));
            }

            var text = comp as ElledorText;
            if (text != null)
            {
                element.Add(new XAttribute("Text", text.Text != null ? text.Text.Value ?? string.Empty : string.Empty));
                if (text.Editable) element.Add(new XAttribute("Editable", "true"));
            }

            var checkBox = comp as ElledorCheckBox;
            if (checkBox != null)
            {
                if (checkBox.Editable) element.Add(new XAttribute("Editable", "true"));
                element.Add(new XAttribute("Values", checkBox.Values));
                element.Add(new XAttribute("Checked", checkBox.IsChecked ? "true" : "false"));
            }

            var dataBand = comp as ElledorDataBand;
            if (dataBand != null && dataBand.Sort != null && dataBand.Sort.Length > 0)
                element.Add(new XAttribute("Sort", string.Join(",", dataBand.Sort)));

            var interaction = comp.Interaction;
            if (interaction != null)
            {
                if (interaction.DrillDownEnabled)
                {
                    var target = interaction.DrillDownPage ?? pages.FirstOrDefault(p => p.Guid == interaction.DrillDownPageGuid);
                    if (target != null) element.Add(new XAttribute("DrillDownPage", target.Name));
                }
                if (interaction.SortingEnabled) element.Add(new XAttribute("SortingColumn", interaction.SortingColumn ?? string.Empty));

                var bandInteraction = interaction as ElledorBandInteraction;
                if (bandInteraction != null && bandInteraction.CollapsingEnabled) element.Add(new XAttribute("Collapsing", "true"));
                if (bandInteraction != null && bandInteraction.SelectionEnabled) element.Add(new XAttribute("Selection", "true"));
            }
            WriteDesignProperties(element, comp);

            var container = comp as ElledorContainer;
            if (container == null) return;

            foreach (ElledorComponent child in container.Components)
            {
                var childElement = new XElement("Component");
                WriteComponent(childElement, child, pages);
                element.Add(childElement);
            }
        }

        private static string GetComponentType(ElledorComponent comp)
        {
            return comp.GetType().Name.Substring("Elledor".Length);
        }

        private static void WriteBrush(XElement element, ElledorBrush brush)
        {
            var solid = brush as ElledorSolidBrush;
            if (solid == null) return;

            element.Add(new XAttribute("Brush", ElledorTextFormat.FormatColor(solid.Color)));
        }

        private static string Format(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
