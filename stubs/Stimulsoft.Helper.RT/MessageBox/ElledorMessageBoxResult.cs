// Stand-in for the report engine's helper library (Stimulsoft.Helper.RT): the button that closed a message box.
namespace Stimulsoft.Helper.RT.MessageBox
{
    public enum ElledorMessageBoxResult
    {
        None,
        OK,
        Cancel,
        Yes,
        No
    }
}
