/*
 * Shows a grouped list of all report components in the toolbox popup and turns a click on one into
 * the active "create component" tool. On load the list is bound to groups by category, and
 * Localize asks each group and item to raise a property change so bound captions refresh. Choosing
 * an item clears the constant-components selection, sets the create tool's component and closes
 * the popup.
 */
namespace Stimulsoft.Report.Design.RT.Ribbon
{
    using Stimulsoft.Controls;
    using Stimulsoft.Report;

    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Data;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Stimulsoft.Base.Localization;

    internal sealed partial class ElledorRibbonToolBoxAllComponentsControl : UserControl
    {
        readonly ElledorDesignerControl designerControl;
        readonly ElledorRibbonToolBoxTabControl toolboxTabControl;


        /// <summary>
        /// Локализация
        /// </summary>
        internal void Localize()
        {
            AutomationProperties.SetName(this.buttonClose, ElledorLocalization.Get("Buttons", "Close", true));

            // Source is null until BuildAsync has run, and then there is nothing to refresh.
            // Otherwise the cast assumes the list of groups from GetGroupsByCategory.
            if (this.cvs1.Source != null)
            {
                List<ElledorComponentsData.ElledorGroupInfoList> groups = (List<ElledorComponentsData.ElledorGroupInfoList>)this.cvs1.Source;
                foreach (var group in groups)
                {
                    // Both each group and each item in it raise a change, because group headers
                    // and item captions are bound separately.
                    group.OnPropertyChanged();

                    foreach (ElledorComponentItem item in group)
                    {
                        item.OnPropertyChanged();
                    }

                }
            }
        }

        async Task BuildAsync()
        {
            this.cvs1.Source = ElledorComponentsData.GetGroupsByCategory();
            // ThisLoaded finishes only after this short pause following the assignment of the
            // grouped source.
            await Task.Delay(50);
        }

        /// <summary>
        /// Обработка события загрузки.
        /// </summary>
        private async void ThisLoaded(object sender, RoutedEventArgs e)
        {
            await this.BuildAsync();
        }

        private void ButtonCloseClick(object sender, RoutedEventArgs e)
        {
            this.toolboxTabControl.popupWindow.IsOpen = false;
        }

        /// <summary>
        /// Обработка события нажатия по элементу.
        /// </summary>
        private void ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clearing the other grid's selection leaves only the newly chosen component marked as
            // selected.
            this.toolboxTabControl.gridViewConstantComponents.SelectedIndex = -1;
            // The component must be set before the create tool becomes current, so the tool starts
            // with the chosen component.
            this.designerControl.CreateToolService.ComponentForCreating = ((ElledorComponentItem)e.ClickedItem).Service;
            this.designerControl.CurrentTool = this.designerControl.CreateToolService;
            this.toolboxTabControl.popupWindow.IsOpen = false;
        }

    }
}
