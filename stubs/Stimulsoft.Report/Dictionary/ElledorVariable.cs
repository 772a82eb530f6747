// Stand-in for the report engine: a variable of a report's dictionary.
namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// A named value of a report; one that is requested from the user shows in the viewer's parameters.
    /// </summary>
    public partial class ElledorVariable
    {
        #region Properties
        public string Name { get; set; }

        public string Value { get; set; }

        public bool RequestFromUser { get; set; }
        #endregion

        #region Constructors
        public ElledorVariable(string name, object value)
        {
            this.Name = name;
            this.ValueObject = value;
        }
        #endregion
    }
}
