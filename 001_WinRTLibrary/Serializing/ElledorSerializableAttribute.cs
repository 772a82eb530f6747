using System;

namespace Stimulsoft.Base.Serializing
{
    /// <summary>
    /// Marks a property whose value is written to and read from a report file.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class ElledorSerializableAttribute : Attribute
    {
    }
}
