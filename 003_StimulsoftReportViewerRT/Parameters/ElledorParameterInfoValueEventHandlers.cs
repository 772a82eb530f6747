namespace Stimulsoft.Report.Viewer.RT.Parameters
{
    /// <summary>
    /// Handles the choice of an offered item in a parameter's drop-down.
    /// </summary>
    internal delegate void ElledorParameterInfoValueEventHandlers(object sender, ElledorParameterInfoValueEventArgs e);
}
