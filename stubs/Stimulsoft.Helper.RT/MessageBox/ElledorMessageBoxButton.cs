// Stand-in for the report engine's helper library (Stimulsoft.Helper.RT): the buttons of a message box.
namespace Stimulsoft.Helper.RT.MessageBox
{
    public enum ElledorMessageBoxButton
    {
        OK,
        YesNo,
        YesNoCancel
    }
}
