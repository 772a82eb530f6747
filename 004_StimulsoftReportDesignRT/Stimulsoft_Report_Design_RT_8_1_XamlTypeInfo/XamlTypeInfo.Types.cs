// Stand-in for the output of the Windows XAML compiler, which does not run on Linux: the real compiler writes these
// classes (the provider's fields, XamlSystemBaseType, XamlUserType) into the generated XamlTypeInfo.g.cs, whose
// committed parts use them but do not hold them; and it writes, into each of the other libraries, the
// XamlMetaDataProvider that this provider asks for the types it lacks (Stimulsoft.Controls.RT, Stimulsoft.Helper.RT,
// Stimulsoft.Report.RT, Stimulsoft.Report.Viewer.RT). The stand-in compiler writes no type information, so those
// four providers stand here and know no types.
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Markup;

namespace Stimulsoft.Report.Design.RT.Stimulsoft_Report_Design_RT_8_1_XamlTypeInfo
{
    /// <summary>
    /// The fields of the XAML type information provider that its generated parts use but do not declare:
    /// the type tables (filled by InitTypeTables) and the list of the other assemblies' providers.
    /// </summary>
    internal partial class XamlTypeInfoProvider
    {
        #region Fields
        private string[] _typeNameTable;
        private Type[] _typeTable;
        private List<IXamlMetadataProvider> _otherProviders;
        #endregion
    }

    /// <summary>
    /// A XAML type that the XAML framework itself knows (a system or Windows.UI.Xaml type):
    /// it only names the type; the framework creates, converts and fills such objects on its own.
    /// </summary>
    internal class XamlSystemBaseType : IXamlType
    {
        #region Fields
        private readonly string fullName;
        private readonly Type underlyingType;
        #endregion

        #region Properties
        public string FullName
        {
            get
            {
                return this.fullName;
            }
        }

        public Type UnderlyingType
        {
            get
            {
                return this.underlyingType;
            }
        }

        /// <summary>
        /// These defaults describe a type with no base type, content property, item or key type. It
        /// takes none of the array, collection, dictionary, constructible, markup-extension or
        /// bindable roles. XamlUserType overrides some of them.
        /// </summary>
        public virtual IXamlType BaseType
        {
            get
            {
                return null;
            }
        }

        public virtual IXamlMember ContentProperty
        {
            get
            {
                return null;
            }
        }

        public virtual bool IsArray
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsCollection
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsConstructible
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsDictionary
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsMarkupExtension
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsBindable
        {
            get
            {
                return false;
            }
        }

        public virtual IXamlType ItemType
        {
            get
            {
                return null;
            }
        }

        public virtual IXamlType KeyType
        {
            get
            {
                return null;
            }
        }
        #endregion

        #region Methods
        public virtual object ActivateInstance()
        {
            throw new NotSupportedException(this.fullName + " is created by the XAML framework.");
        }

        public virtual object CreateFromString(string input)
        {
            throw new NotSupportedException(this.fullName + " is converted by the XAML framework.");
        }

        /// <summary>
        /// No members are known, so GetMember gives null for every name. The same holds in
        /// XamlUserType, which does not override it.
        /// </summary>
        public virtual IXamlMember GetMember(string name)
        {
            return null;
        }

        public virtual void AddToVector(object instance, object value)
        {
            throw new NotSupportedException(this.fullName + " is not a collection of this assembly.");
        }

        public virtual void AddToMap(object instance, object key, object value)
        {
            throw new NotSupportedException(this.fullName + " is not a dictionary of this assembly.");
        }

        /// <summary>
        /// Nothing runs for these types.
        /// </summary>
        public virtual void RunInitializer()
        {
        }
        #endregion

        #region Constructor
        public XamlSystemBaseType(string fullName, Type underlyingType)
        {
            this.fullName = fullName;
            this.underlyingType = underlyingType;
        }
        #endregion
    }

    /// <summary>
    /// A XAML type of this product (or a type its members use): it creates its instances, adds items to them
    /// when it is a collection or dictionary, converts strings to its values when it is an enum, and names its members.
    /// </summary>
    internal class XamlUserType : XamlSystemBaseType
    {
        #region Fields
        private readonly IXamlType baseType;
        private Dictionary<string, object> enumValues;
        #endregion

        #region Properties
        /// <summary>
        /// Creates an instance of the type; null when the type has no public default constructor.
        /// </summary>
        public Func<object> Activator { get; set; }

        /// <summary>
        /// Adds an item to an instance of the type; set when the type is a collection.
        /// </summary>
        public Action<object, object> CollectionAdd { get; set; }

        /// <summary>
        /// Adds a key and item to an instance of the type; set when the type is a dictionary.
        /// </summary>
        public Action<object, object, object> DictionaryAdd { get; set; }

        public override IXamlType BaseType
        {
            get
            {
                return this.baseType;
            }
        }

        /// <summary>
        /// Constructible, collection and dictionary follow whether the delegates are set. Setting
        /// one later changes what the type reports.
        /// </summary>
        public override bool IsConstructible
        {
            get
            {
                return this.Activator != null;
            }
        }

        public override bool IsCollection
        {
            get
            {
                return this.CollectionAdd != null;
            }
        }

        public override bool IsDictionary
        {
            get
            {
                return this.DictionaryAdd != null;
            }
        }

        public override bool IsArray
        {
            get
            {
                // A type with no underlying Type is not an array.
                return this.UnderlyingType != null && this.UnderlyingType.IsArray;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Names a member that XAML may set on the type; the stand-in keeps no members (GetMember gives null).
        /// </summary>
        public void AddMemberName(string shortName)
        {
        }

        /// <summary>
        /// Adds a named value of the enum type, for CreateFromString.
        /// </summary>
        public void AddEnumValue(string name, object value)
        {
            // The table is created on the first value, so a null table marks a type that is not an
            // enum.
            if (this.enumValues == null)
            {
                this.enumValues = new Dictionary<string, object>();
            }
            // A name given twice keeps the later value.
            this.enumValues[name] = value;
        }

        /// <summary>
        /// Names the member that the XAML content goes to; the stand-in keeps none (ContentProperty gives null).
        /// </summary>
        public void SetContentPropertyName(string contentPropertyName)
        {
        }

        /// <summary>
        /// Marks the type as known only as a member's return type; nothing here reads the mark.
        /// </summary>
        public void SetIsReturnTypeStub()
        {
        }

        public override object ActivateInstance()
        {
            if (this.Activator == null)
            {
                // This throws InvalidOperationException, while the base type throws
                // NotSupportedException for the same call.
                throw new InvalidOperationException(this.FullName + " cannot be created from XAML.");
            }
            return this.Activator();
        }

        public override void AddToVector(object instance, object value)
        {
            if (this.CollectionAdd == null)
            {
                // Without CollectionAdd, the base throws NotSupportedException.
                base.AddToVector(instance, value);
                return;
            }
            this.CollectionAdd(instance, value);
        }

        public override void AddToMap(object instance, object key, object value)
        {
            if (this.DictionaryAdd == null)
            {
                base.AddToMap(instance, key, value);
                return;
            }
            this.DictionaryAdd(instance, key, value);
        }

        /// <summary>
        /// Converts a XAML string to a value of the enum type: a value name, a number,
        /// or several of them separated by commas (combined, for flags).
        /// </summary>
        public override object CreateFromString(string input)
        {
            // Only a type that was given at least one AddEnumValue converts strings. Any other
            // type throws NotSupportedException from the base.
            if (this.enumValues == null)
            {
                return base.CreateFromString(input);
            }
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            // Every comma starts a new part. An empty part, such as one left by a trailing comma,
            // goes through ParseEnumPart like any other part.
            string[] parts = input.Split(',');
            // A single part returns the added value object itself, or the parsed number, without
            // any combining.
            if (parts.Length == 1)
            {
                return this.ParseEnumPart(parts[0]);
            }

            long combined = 0;
            foreach (string part in parts)
            {
                // Each part is turned into an Int64 and the parts are OR-ed together, then boxed
                // back as the enum. For "A, B", where A was added as 1 and B as 4, the result is
                // the enum value 5.
                combined |= Convert.ToInt64(this.ParseEnumPart(part), System.Globalization.CultureInfo.InvariantCulture);
            }
            return Enum.ToObject(this.UnderlyingType, combined);
        }

        private object ParseEnumPart(string part)
        {
            // Spaces around each part are ignored, so "A, B" and "A,B" parse the same.
            string name = part.Trim();
            object value;
            // Names are matched case-sensitively, exactly as they were passed to AddEnumValue. A
            // name match wins over reading the text as a number.
            if (this.enumValues.TryGetValue(name, out value))
            {
                return value;
            }

            long number;
            // NumberStyles.Integer allows a sign, so "-1" is read too. Enum.ToObject does not
            // check that the number is a defined value, so any integer passes.
            if (long.TryParse(name, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                return Enum.ToObject(this.UnderlyingType, number);
            }

            // The parameter name reported is input, which is the argument of CreateFromString.
            throw new ArgumentException("'" + name + "' is not a value of " + this.FullName + ".", "input");
        }
        #endregion

        #region Constructor
        public XamlUserType(XamlTypeInfoProvider provider, string fullName, Type fullType, IXamlType baseType)
            : base(fullName, fullType)
        {
            this.baseType = baseType;
        }
        #endregion
    }

    /// <summary>
    /// A provider of another library's XAML type information that knows no types (the stand-in compiler writes none):
    /// the base of the four XamlMetaDataProvider classes below.
    /// </summary>
    internal abstract class EmptyXamlMetaDataProvider : IXamlMetadataProvider
    {
        #region Methods
        public IXamlType GetXamlType(Type type)
        {
            // Null is returned for every type and every name, so callers find nothing here.
            return null;
        }

        public IXamlType GetXamlType(string fullName)
        {
            return null;
        }

        public XmlnsDefinition[] GetXmlnsDefinitions()
        {
            // A new empty array is returned on every call, never null.
            return new XmlnsDefinition[0];
        }
        #endregion
    }
}

namespace Stimulsoft.Controls.RT.Stimulsoft_Controls_RT_8_1_XamlTypeInfo
{
    /// <summary>
    /// The XAML type information provider of Stimulsoft.Controls.RT; it knows no types (the stand-in compiler writes none).
    /// </summary>
    internal sealed class XamlMetaDataProvider : Stimulsoft.Report.Design.RT.Stimulsoft_Report_Design_RT_8_1_XamlTypeInfo.EmptyXamlMetaDataProvider
    {
    }
}

namespace Stimulsoft.Helper.RT.Stimulsoft_Helper_RT_8_1_XamlTypeInfo
{
    /// <summary>
    /// The XAML type information provider of Stimulsoft.Helper.RT; it knows no types (the stand-in compiler writes none).
    /// </summary>
    internal sealed class XamlMetaDataProvider : Stimulsoft.Report.Design.RT.Stimulsoft_Report_Design_RT_8_1_XamlTypeInfo.EmptyXamlMetaDataProvider
    {
    }
}

namespace Stimulsoft.Report.RT.Stimulsoft_Report_RT_8_1_XamlTypeInfo
{
    /// <summary>
    /// The XAML type information provider of Stimulsoft.Report.RT; it knows no types (the stand-in compiler writes none).
    /// </summary>
    internal sealed class XamlMetaDataProvider : Stimulsoft.Report.Design.RT.Stimulsoft_Report_Design_RT_8_1_XamlTypeInfo.EmptyXamlMetaDataProvider
    {
    }
}

namespace Stimulsoft.Report.Viewer.RT.Stimulsoft_Report_Viewer_RT_8_1_XamlTypeInfo
{
    /// <summary>
    /// The XAML type information provider of Stimulsoft.Report.Viewer.RT; it knows no types (the stand-in compiler writes none).
    /// </summary>
    internal sealed class XamlMetaDataProvider : Stimulsoft.Report.Design.RT.Stimulsoft_Report_Design_RT_8_1_XamlTypeInfo.EmptyXamlMetaDataProvider
    {
    }
}
