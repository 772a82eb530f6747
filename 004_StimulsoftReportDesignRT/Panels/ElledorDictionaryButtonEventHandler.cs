namespace Stimulsoft.Report.Design.RT.Panels
{
    /// <summary>
    /// Represents the method that handles a click on the OK (isButtonOK true) or Close button of the dictionary panel's
    /// footer, shown while an editor takes items from the dictionary.
    /// </summary>
    internal delegate void ElledorDictionaryButtonEventHandler(object sender, bool isButtonOK);
}
