namespace Stimulsoft.Report.Design.RT.Ribbon
{
    sealed internal partial class ElledorRibbonToolBoxTabControl
    {
        #region Constructor
        /// <summary>
        /// Makes the toolbox tab of the designer's ribbon: the components always shown, and the button that shows
        /// them all.
        /// </summary>
        public ElledorRibbonToolBoxTabControl(ElledorDesignerControl designerControl)
        {
            this.InitializeComponent();
            this.designerControl = designerControl;
            // ThisLoaded runs on every Loaded event, and a tab that re-enters the visual tree is
            // loaded again.
            this.Loaded += this.ThisLoaded;
            this.Localize();
        }
        #endregion
    }
}
