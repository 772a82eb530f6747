using System;
using System.IO;
using System.Xml.Linq;

namespace Stimulsoft.Base.Serializing
{
    /// <summary>
    /// Writes an object to a text and reads it back into an object of its kind: an XML document whose root element is
    /// named after the application and holds the element that the converter writes for the object.
    /// </summary>
    public sealed class ElledorSerializing
    {
        #region Fields
        private readonly ElledorObjectStringConverter converter;
        #endregion

        #region Methods
        /// <summary>
        /// Writes the object, as the converter writes it, inside a root element named after the application.
        /// </summary>
        public void Serialize(object obj, TextWriter writer, string application, ElledorSerializeTypes serializeType)
        {
            // The converter's text must be one well-formed XML element, or XElement.Parse throws;
            // application must be a valid XML name.
            var document = new XDocument(new XElement(application, XElement.Parse(this.converter.ObjectToString(obj))));
            document.Save(writer);
        }

        /// <summary>
        /// Reads the object that Serialize wrote for the application into the given object.
        /// </summary>
        /// <exception cref="FormatException">The text was not written for the application.</exception>
        public void Deserialize(object obj, TextReader reader, string application)
        {
            // Malformed XML throws here, before the root is checked.
            var root = XDocument.Load(reader).Root;
            // Only the local name is compared, so a namespace on the root is not checked.
            if (root == null || root.Name.LocalName != application)
                throw new FormatException("The text was not written for " + application + ".");

            // Only the first child element is read; a root with no child leaves the object
            // unchanged.
            foreach (var element in root.Elements())
            {
                this.converter.StringToObject(element.ToString(), obj);
                return;
            }
        }
        #endregion

        #region Constructor
        public ElledorSerializing(ElledorObjectStringConverter converter)
        {
            this.converter = converter;
        }
        #endregion
    }
}
