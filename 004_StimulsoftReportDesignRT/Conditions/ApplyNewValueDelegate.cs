namespace Stimulsoft.Report.Design.RT.Conditions
{
    /// <summary>
    /// Takes the value chosen in a popup (a style chosen in ElledorStylesControl; null for none).
    /// </summary>
    internal delegate void ApplyNewValueDelegate(object value);
}
