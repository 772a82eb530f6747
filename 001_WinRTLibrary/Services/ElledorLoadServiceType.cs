namespace Stimulsoft.Base.Services
{
    /// <summary>
    /// The kinds of loading that services are registered for.
    /// </summary>
    public enum ElledorLoadServiceType
    {
        /// <summary>
        /// The services of the report engine that the viewer offers: the exports.
        /// </summary>
        Services,

        /// <summary>
        /// The text formats that the format editor offers.
        /// </summary>
        Text,

        /// <summary>
        /// The text formats that the dictionary lists.
        /// </summary>
        CustomTextFormats,

        /// <summary>
        /// The aggregate functions (totals) that the text editor offers.
        /// </summary>
        AggregateFunction,

        /// <summary>
        /// The components that the designer's toolbox offers.
        /// </summary>
        Style,

        /// <summary>
        /// All the components that the designer can place (its list of all components).
        /// </summary>
        OnlyParentReportAndRtDesigner
    }
}
