/*
 * Adds a Properties tab to the designer's right flow panel when constructed, but builds the
 * property grid lazily. The first SelectedItem event from the tab calls Init. Init creates the
 * grid, makes it the tab content, detaches the handler and pushes the stored selection into it.
 * Selection set before Init is only remembered; after Init the setter forwards it to the grid at
 * once.
 */
using System;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.PropertyGrid;
using Windows.UI.Xaml.Media.Imaging;


namespace Stimulsoft.Report.Design.RT.Panels
{
    /// <summary>
    /// Base for services on the right panel, adding only an abstract Init step to the shared panel
    /// service.
    /// </summary>
    internal abstract class ElledorRightPanelService : ElledorPanelService
    {
        #region Methods
        public abstract void Init();
        #endregion

        #region.ctor
        protected ElledorRightPanelService(ElledorDesignerControl designerControl)
            : base(designerControl)
        {
        }
        #endregion
    }

    internal sealed class ElledorPropertiesPanelService : ElledorRightPanelService
    {
        #region Fields
        internal readonly RibbonFlowTabControlItem tabItem;
        internal ElledorPropertyGrid propertyGrid;
        /// <summary>
        /// Kept even while no grid exists, so that Init can replay the latest selection into the
        /// new grid.
        /// </summary>
        private object[] selectedObjects;
        #endregion

        #region Properties
        public object SelectedObject
        {
            // Write-only shortcut: a single object becomes a one-element array, so passing null
            // gives an array holding null rather than a null array.
            set
            {
                this.SelectedObjects = new[] { value };
            }
        }
        public object[] SelectedObjects
        {
            get
            {
                return this.selectedObjects;
            }
            set 
            {
                this.selectedObjects = value;
                if (this.propertyGrid != null)
                {
                    this.propertyGrid.SetNewSelectedObjects(this.selectedObjects);
                }
            }
        }        
        #endregion

        #region Methods
        public override void Init()
        {
            // The guard makes repeated calls harmless, whether they come from the tab event or
            // from elsewhere.
            if (this.propertyGrid != null) return;

		    // Detaching stops later tab selections from calling Init again. Removing a handler
		    // that is not attached does nothing.
		    this.tabItem.SelectedItem -= FirstTabItemSelectedItem;

            this.propertyGrid = new ElledorPropertyGrid(this.DesignerControl);
            this.tabItem.Content = this.propertyGrid;
            // Passes on any selection made before the grid existed; this is null if nothing was
            // ever set.
            this.propertyGrid.SetNewSelectedObjects(this.selectedObjects);
        }

        public override void Localize()
        {
            this.tabItem.Title = ElledorLocalization.Get("Panels", "Properties");
            this.DesignerControl.tooltipService.SetToolTipEx(this.tabItem, ElledorLocalization.Get("Panels", "Properties"), @"user-manual/reports_designer_panels_properties.htm");
        }
        
        private void FirstTabItemSelectedItem(object sender, EventArgs e)
        {
            Init();
        }
        #endregion

        #region.ctor
        public ElledorPropertiesPanelService(ElledorDesignerControl designerControl)
			: base(designerControl)
		{
		    this.tabItem = new RibbonFlowTabControlItem
		    {
                Header = new Image
                {
                    Stretch = Stretch.None,
                    Source = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/Panels/BigPropertyGrid.png", UriKind.RelativeOrAbsolute))
                },
                DarkContextualBrush =  new SolidColorBrush(Windows.UI.Color.FromArgb(255, 242, 203, 29)),
                Tag = this
		    };

		    // Attached before the tab is added, so the first selection of the tab triggers the
		    // lazy grid creation.
		    this.tabItem.SelectedItem += FirstTabItemSelectedItem;
			this.DesignerControl.RightFlowPanelTabControl.Items.Add(this.tabItem);
		}
        #endregion
    }
}
