namespace Stimulsoft.Report.Design.RT.Ribbon
{
    internal sealed partial class ElledorRibbonToolBoxAllComponentsControl
    {
        #region Constructor
        /// <summary>
        /// Makes the list of all the components the designer can place, shown in a popup of the toolbox.
        /// </summary>
        public ElledorRibbonToolBoxAllComponentsControl(ElledorRibbonToolBoxTabControl toolboxTabControl, ElledorDesignerControl designerControl)
        {
            this.InitializeComponent();
            this.toolboxTabControl = toolboxTabControl;
            this.designerControl = designerControl;
            // ThisLoaded runs on every Loaded event, which fires again each time the control
            // re-enters the visual tree.
            this.Loaded += this.ThisLoaded;
            this.Localize();
        }
        #endregion
    }
}
