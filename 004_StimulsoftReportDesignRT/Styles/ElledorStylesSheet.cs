using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Windows.Storage;

namespace Stimulsoft.Report.Design.RT.Styles
{
    /// <summary>
    /// A file of styles (.sts): the style designer saves the report's styles to it and loads them from it.
    /// </summary>
    internal sealed class ElledorStylesSheet
    {
        #region Fields
        /// <summary>
        /// LoadFromString clears and refills this collection in place; the style designer page
        /// rebuilds its previews from the same collection after loading.
        /// </summary>
        private readonly ElledorStylesCollection styles;
        #endregion

        #region Methods
        /// <summary>
        /// Writes the styles as an XML document, one element for each style.
        /// </summary>
        internal string SaveToString()
        {
            // Each style's own XML is parsed and nested under one root element; LoadFromString
            // reads those child elements back one by one.
            var root = new XElement("ElledorStyles", this.styles.Select(style => XDocument.Parse(style.SaveToString()).Root));
            return new XDocument(new XDeclaration("1.0", "utf-8", null), root).ToString();
        }

        /// <summary>
        /// Replaces the styles with those of a document written by SaveToString.
        /// </summary>
        internal void LoadFromString(string text)
        {
            // Every style is parsed into a list before the collection is cleared, so a document
            // that fails to parse throws while the current styles are still in place.
            var loaded = XDocument.Parse(text).Root.Elements().Select(element => ElledorBaseStyle.LoadStyleFromString(element.ToString())).ToList();
            this.styles.Clear();
            foreach (var style in loaded)
                this.styles.Add(style);
        }

        /// <summary>
        /// Writes the styles to a file, as SaveToString does.
        /// </summary>
        public async Task SaveAsync(StorageFile file)
        {
            await FileIO.WriteTextAsync(file, this.SaveToString());
        }

        /// <summary>
        /// Replaces the styles with those of a file written by SaveAsync.
        /// </summary>
        public async Task LoadAsync(StorageFile file)
        {
            this.LoadFromString(await FileIO.ReadTextAsync(file));
        }
        #endregion

        #region Constructor
        public ElledorStylesSheet(ElledorStylesCollection styles)
        {
            this.styles = styles;
        }
        #endregion
    }
}
