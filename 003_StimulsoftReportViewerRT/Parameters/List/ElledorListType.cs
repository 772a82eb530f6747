namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    /// <summary>
    /// The kinds of list variables, by the type of their elements.
    /// </summary>
    internal enum ElledorListType
    {
        /// <summary>
        /// One member for each list variable type the parameters page recognises.
        /// </summary>
        DateTimeList,
        TimeSpanList,
        CharList,
        ByteList,
        FloatList,
        DoubleList,
        DecimalList,
        GuidList,
        StringList,
        ShortList,
        IntList,
        LongList,
        BoolList
    }
}
