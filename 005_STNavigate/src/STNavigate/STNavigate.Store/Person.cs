namespace STNavigate
{
    /// <summary>
    /// The business object that the ReportViewer page registers as "Person" in the category "People"; the report's data
    /// band lists its fields.
    /// </summary>
    public class Person
    {
        #region Properties
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public int Age { get; set; }
        #endregion
    }
}
