/*
 * Hosts the designer's property grid. It keeps the current selection and either rebuilds the grid
 * from scratch or refreshes it in place through ElledorPropertyGridHelper. SetNewSelectedObjects
 * and UpdateReport share the propertiesChange flag: UpdateReport sets it after an edit and Build
 * clears it, so reselecting the same single object after an edit is not skipped. UpdateReport also
 * refreshes the owning designer control's page or component visuals and marks the report modified.
 */
namespace Stimulsoft.Report.Design.RT.PropertyGrid
{
    using System;
    using System.CodeDom.Compiler;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media.Animation;
    using Windows.UI.Xaml.Navigation;
    using Windows.UI.Xaml.Shapes;
    using Stimulsoft.Report.RT.PropertyGrid;

    internal sealed partial class ElledorPropertyGrid : UserControl, IElledorPropertyGrid
    {
        #region Methods
        public event EventHandler ChangeValue;

        /// <summary>
        /// Raises ChangeValue with empty arguments; nothing happens when no handler is attached.
        /// </summary>
        public void OnChangeValue()
        {
            if (this.ChangeValue != null)this.ChangeValue(this, EventArgs.Empty);
        }
        #endregion

        #region Fields
        private readonly ElledorPropertiesHelper propertiesHelper = new ElledorPropertiesHelper();
        internal bool IsBuildProperties = true;        
        /// <summary>
        /// Set by UpdateReport and cleared by Build; while it is true, selecting the same single
        /// object again still refreshes the grid.
        /// </summary>
        private bool propertiesChange;
        private bool isLocalizePropertyGrid = true;
        internal readonly ElledorDesignerControl designerControl;
        private object[] selectedObjects;
        #endregion

        #region Properties
       public IElledorDesignerBase DesignerControl
        {
            get
            {
                return designerControl;
            }
        }

        public void SetNewSelectedObjects(object[] value)
        {
            if (this.selectedObjects != null && value != null)
            {
                if (this.selectedObjects.Length == 1 && value.Length == 1 && this.selectedObjects[0] != null && value[0] != null)
                {
                    // The same object reference with no edit since the last build is already
                    // shown, so nothing is done.
                    if (!this.propertiesChange && this.selectedObjects[0] == value[0]) return;

                    // Both objects are cast to IElledorPropertyGridObject, so a single selected
                    // object must implement it here. A different object with the same ComponentId
                    // keeps the existing grid and only updates its values.
                    if (this.IsBuildProperties && ((IElledorPropertyGridObject)this.selectedObjects[0]).ComponentId == ((IElledorPropertyGridObject)value[0]).ComponentId)
                    {
                        this.selectedObjects = value;
                        ElledorPropertyGridHelper.UpdatePropertyGrid(this, this.selectedObjects);
                        return;
                    }
                }
            }

            // Every other case replaces the selection and rebuilds: a different component, several
            // objects, or a null on either side.
            this.selectedObjects = value;
            this.Build();
        }

        public bool IsLocalizePropertyGrid
        {
            get
            {
                return isLocalizePropertyGrid;
            }

            set
            {
                this.isLocalizePropertyGrid = value;
                // The helper flag is static, so the setting reaches every grid that uses the
                // helper. The rebuild applies it at once.
                ElledorPropertyGridHelper.IsLocalizePropertyGrid = value;
                this.Build();
            }
        }

        public IElledorPropertiesHelper PropertiesHelper
        {
            get
            {
                return this.propertiesHelper;
            }
        }
        #endregion

        public ElledorPropertyGrid(ElledorDesignerControl designerControl)
        {
            this.designerControl = designerControl;

            this.InitializeComponent();
        }

        public void UpdateReport(bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool updateSelection)
        {
            if (this.designerControl == null) return;

            this.propertiesChange = true;
            
            // updateOnlyComponents takes precedence, so when both flags are true the page size is
            // not reapplied.
            if (updateOnlyComponents)
            {
                Visuals.ElledorUpdater.UpdateVisualSelectedComponent(this.designerControl);
            }
            else if (updatePage)
            {
                this.designerControl.CurrentPageViewControl.PageVisual.ApplyNewPageSize(this.designerControl.Report.GetCurrentPage());
            }

            if (updatePropertyGrid)
            {
                this.Build();
            }

            if (updateSelection)
            {
                Visuals.ElledorUpdater.UpdateSelection(this.designerControl);
            }

            // This runs on every call that gets past the null check, even when all four flags are
            // false.
            this.designerControl.Report.IsModified = true;
        }

        private void Build()
        {
            // The grid is cleared before the empty check, so a null or empty selection, or a
            // single null, leaves the grid blank.
            this.scrollViewer.Content = null;
            this.propertiesChange = false;
            if (this.selectedObjects == null || this.selectedObjects.Length == 0 || this.selectedObjects.Length == 1 && this.selectedObjects[0] == null) return;            

            ElledorPropertyGridHelper.BuildPropertyGrid(this, this.selectedObjects);
        }

    }
}
