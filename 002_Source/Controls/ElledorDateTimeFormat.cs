namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// What an ElledorDatePicker lets the user choose and shows: a date, a time of day, or both.
    /// </summary>
    public enum ElledorDateTimeFormat
    {
        Date,
        Time,
        DateTime,
        YearMonthDay
    }
}
