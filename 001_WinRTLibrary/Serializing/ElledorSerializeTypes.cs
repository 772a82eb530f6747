using System;

namespace Stimulsoft.Base.Serializing
{
    /// <summary>
    /// What an object is written for: its properties that the designer keeps, those that the code of a report uses.
    /// </summary>
    [Flags]
    public enum ElledorSerializeTypes
    {
        None = 0,
        /// <summary>
        /// Flags, so a property can be written for several purposes; SerializeToAll is 7.
        /// </summary>
        SerializeToCode = 1,
        SerializeToDesigner = 2,
        SerializeToSaveLoad = 4,
        SerializeToAll = SerializeToCode | SerializeToDesigner | SerializeToSaveLoad
    }
}
