/*
 * Opens the barcode editor by navigating the designer control to the editor page, passing the
 * designer and the component as the navigation arguments.
 */
using System.Diagnostics.CodeAnalysis;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.RT;
using Stimulsoft.Report.RT.Components.Design;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Editors;

namespace Stimulsoft.Report.Design.RT.Components
{
    internal sealed class ElledorBarCodeDesigner : ElledorComponentDesigner
    {
        #region Methods.Override
        /// <summary>
        /// Invokes designer of components.
        /// </summary>
        public override void Design(ElledorComponent component)
        {
            // Throws InvalidCastException if Designer is not an ElledorDesignerControl.
            var designer = (ElledorDesignerControl)Designer;
            designer.Navigate(typeof(ElledorBarCodesEditorPage), new object[] { Designer, component});
        }
        #endregion
    }
}
