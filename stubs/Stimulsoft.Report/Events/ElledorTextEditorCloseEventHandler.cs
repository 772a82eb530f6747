// Stand-in for the report engine: the handler of ElledorOptions.Viewer.TextEditorClose.
namespace Stimulsoft.Report.Events
{
    public delegate void ElledorTextEditorCloseEventHandler(object sender, object editor);
}
