namespace Stimulsoft.Report.Engine
{
    /// <summary>
    /// Specifies the version of the report engine that a member belongs to (ElledorEngineAttribute).
    /// </summary>
    public enum ElledorEngineVersion
    {
        /// <summary>
        /// The member belongs to all versions of the engine.
        /// </summary>
        All,

        /// <summary>
        /// The member belongs to the first version of the engine.
        /// </summary>
        EngineV1,

        /// <summary>
        /// The member belongs to the second version of the engine.
        /// </summary>
        EngineV2
    }
}
