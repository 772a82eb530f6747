namespace Stimulsoft.Base.Serializing
{
    /// <summary>
    /// Writes the objects of an application (a report, a page) as XML and reads them back, for ElledorSerializing.
    /// </summary>
    public abstract class ElledorObjectStringConverter
    {
        #region Methods
        /// <summary>
        /// Returns the XML element that holds the object.
        /// </summary>
        public abstract string ObjectToString(object value);

        /// <summary>
        /// Sets the object from the XML element that ObjectToString wrote for an object of its kind.
        /// </summary>
        public abstract void StringToObject(string text, object value);
        #endregion
    }
}
