/*
 * Dialog for choosing which report container is assigned to a clone component, or none. The
 * constructor localizes the captions and then builds a list for the grid: a "not assigned" entry
 * at index 0, followed by each eligible container in the report. The clone's current container is
 * preselected. OK writes the chosen entry back to the clone's Container property, with index 0
 * giving null, then refreshes the designer's selected-component visuals and sets DialogResult.
 * Cancel only closes the window.
 */
using System.Collections.ObjectModel;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Stimulsoft.Report.Design.RT.ImageStore;
using Stimulsoft.Report.Design.RT.Visuals;
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Report.RT.HelpOnline;

namespace Stimulsoft.Report.Design.RT.Editors
{
    internal sealed partial class ElledorContainerSelectWindow : ElledorWindow
    {
        #region Fields
        private readonly ElledorDesignerControl designerControl;
        private readonly ElledorClone clone;
        private ObservableCollection<ElledorContainerEditorElement> data;
        #endregion

        #region Methods
        public ElledorContainerSelectWindow(IElledorDesignerBase designerControl, ElledorClone clone)
        {
            this.InitializeComponent();
            // In the XAML designer the constructor stops here, so the fields stay unset and no
            // list is built.
            if (DesignMode.DesignModeEnabled) return;

            this.HasHelpButton = true;
            this.ShowInCenter = true;
            // The cast throws if the given designer is not an ElledorDesignerControl.
            this.designerControl = (ElledorDesignerControl)designerControl;
            this.clone = clone;
            Localize();
            Build();
        }

        private void Localize()
        {
            this.Title = ElledorLocalization.Get("FormTitles", "ContainerSelectForm");
            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
        }

        private void Build()
        {
            this.data = new ObservableCollection<ElledorContainerEditorElement>();
            // The placeholder entry with a null component must stay at index 0, because
            // ButtonOKClick maps index 0 to no container.
            this.data.Add(new ElledorContainerEditorElement(null,
                ElledorLocalization.Get("Report", "NotAssigned"),
                ElledorDictionaryImageStore.GetBitmapImage(ElledorDictImageId.Empty)));
            // This stays 0, the placeholder, when the clone's current container is null or is not
            // among the listed entries.
            var selectedIndex = 0;

            foreach (var comp in clone.Page.Report.GetComponents())
            {
                var container = comp as ElledorContainer;
                // Skips non-containers, the clone itself, bands and pages, so a clone cannot be
                // assigned to itself or to a band or page.
                if (container == null || container == clone || container is ElledorBand || container is ElledorPage)
                    continue;

                // The icon is loaded from the app package by the component's ComponentId.
                var img = new BitmapImage(new Uri(string.Format("ms-appx:///Stimulsoft.Report.Design.RT/Panels/Images/Toolbox/{0}.png", comp.ComponentId), UriKind.RelativeOrAbsolute));
                data.Add(new ElledorContainerEditorElement(comp, comp.Name, img));

                // Count - 1 is the index of the entry just added, so the current container ends up
                // preselected.
                if (comp == clone.Container)
                    selectedIndex = data.Count - 1;
            }
            cvs1.Source = data;
            this.gridView.SelectedIndex = selectedIndex;
        }

        protected async override void HelpButtonClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync(@"user-manual/report_internals_panels_cloning.htm");
        }
        #endregion

        #region Handlers
        private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection falls back to the placeholder, so ButtonOKClick never casts a
            // null SelectedItem.
            if(this.gridView.SelectedItem == null)
                this.gridView.SelectedIndex = 0;
        }

        private void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            // Any index above 0 is a real container, because index 0 is the placeholder.
            if (this.gridView.SelectedIndex > 0)
            {
                clone.Container = (ElledorContainer)((ElledorContainerEditorElement)this.gridView.SelectedItem).Comp;
            }
            else clone.Container = null;
            // Refreshes the designer's visuals so the new assignment shows for the selected
            // component.
            ElledorUpdater.UpdateVisualSelectedComponent(designerControl);

            this.DialogResult = true;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion
    }
}
