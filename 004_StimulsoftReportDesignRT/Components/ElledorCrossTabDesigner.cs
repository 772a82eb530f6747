/*
 * Opens the cross-tab editor by navigating the designer control to its editor page, passing the
 * designer and the component.
 */
using Stimulsoft.Report.RT;
using Stimulsoft.Report.RT.Components.Design;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.CrossTab;

namespace Stimulsoft.Report.Design.RT.Components
{
    internal sealed class ElledorCrossTabDesigner : ElledorComponentDesigner
    {
        #region Methods.Override
        public override void Design(ElledorComponent component)
        {
            ((ElledorDesignerControl)Designer).Navigate(typeof(ElledorCrossTabEditorPage), new object[]{ Designer, component });
        }
        #endregion
    }
}
