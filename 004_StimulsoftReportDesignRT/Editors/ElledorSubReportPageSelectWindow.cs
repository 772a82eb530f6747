/*
 * A dialog for choosing the page that a subreport component points to. Build fills a list with a
 * "not assigned" entry, followed by every page of the component's report except the page that
 * holds the component. It binds that list to cvs1 and preselects the current SubReportPage. Index
 * 0 stands for no page: the selection handler falls back to it when the selection empties, and OK
 * turns it into a null SubReportPage. After assigning, OK refreshes the visual of the selected
 * component and sets DialogResult.
 */
using System;
using System.Collections.ObjectModel;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Stimulsoft.Report.Design.RT.ImageStore;
using Stimulsoft.Report.Design.RT.Visuals;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Design.RT.Editors
{
    #region ElledorSubReportPageSelectWindow
    internal sealed partial class ElledorSubReportPageSelectWindow : ElledorWindow
    {
        #region Fields
        private readonly ElledorDesignerControl designerControl;
        private readonly ElledorSubReport component;
        /// <summary>
        /// The order matters: slot 0 is the not-assigned entry, and the later slots hold pages in
        /// report order; ButtonOKClick indexes this list directly with the grid's SelectedIndex.
        /// </summary>
        private ObservableCollection<ElledorContainerEditorElement> data;
        #endregion

        #region Methods
        private void Localize()
        {
            this.Title = ElledorLocalization.Get("FormTitles", "SubReportPageSelectForm");

            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel", 0));            
        }

        private void Build()
        {
            this.data = new ObservableCollection<ElledorContainerEditorElement>();

            // The null component marks the entry that clears the assignment.
            this.data.Add(new ElledorContainerEditorElement(null, ElledorLocalization.Get("Report", "NotAssigned"), ElledorDictionaryImageStore.GetBitmapImage(ElledorDictImageId.ContainerNothingAssigned)));

            // Stays 0, the not-assigned entry, when SubReportPage is null or is not among the
            // listed pages.
            int index = 0;
            foreach (ElledorPage page in this.component.Report.Pages)
            {
                // Skips the page containing the subreport, so that page cannot become its own
                // target.
                if (page == this.component.Page) continue;

                BitmapImage bmp = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Panels/Images/Toolbox/ElledorPage.png", UriKind.RelativeOrAbsolute));

                this.data.Add(new ElledorContainerEditorElement(page, page.Name, bmp));

                // Example: with pages A, B, C, the component on A and SubReportPage C, the list
                // becomes [not assigned, B, C] and index becomes 2.
                if (page == this.component.SubReportPage)
                    index = this.data.Count - 1;
            }

            this.cvs1.Source = this.data;
            this.gridView.SelectedIndex = index;
        }

        private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Whenever the selection becomes empty it jumps back to the not-assigned entry, so OK
            // always has a valid index to read.
            if(this.gridView.SelectedItem == null) this.gridView.SelectedIndex = 0;
        }

        private void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            // Index 0, or -1 if nothing is selected, clears the assignment; any higher index maps
            // to the page stored at that slot.
            if (this.gridView.SelectedIndex > 0)
                this.component.SubReportPage = (ElledorPage)this.data[this.gridView.SelectedIndex].Comp;
            else
                this.component.SubReportPage = null;

            // Refreshes the designer's visual after the component has been changed.
            ElledorUpdater.UpdateVisualSelectedComponent(this.designerControl);
            this.DialogResult = true;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Constructor
        /// <summary>
        /// designerControl is cast to ElledorDesignerControl, so passing any other
        /// IElledorDesignerBase throws InvalidCastException.
        /// </summary>
        public ElledorSubReportPageSelectWindow(IElledorDesignerBase designerControl, ElledorSubReport component)
        {
            this.InitializeComponent();

            // In design mode the fields stay unset and Build never runs.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;

            this.ShowInCenter = true;
            this.designerControl = (ElledorDesignerControl)designerControl;
            this.component = component;
            Localize();
            Build();
        }
        #endregion
    }
    #endregion
}
