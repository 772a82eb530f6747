/*
 * Adds an "Insert" tab to the designer ribbon and fills it with the toolbox only the first time
 * that tab is selected. The selection handler unsubscribes itself, shows a progress ring, builds
 * the toolbox control from the component services flagged PermanentInToolbox, then reveals it and
 * removes the ring. Until that first selection toolBoxTabControl is null: UpdateButtons and
 * Localize allow for this, but Unselected and GetDragServiceByIndex dereference it directly.
 * GetDragServiceByIndex maps a grid position back to the component service, relying on the list
 * order built here.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.Foundation;
using Stimulsoft.Base;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Stimulsoft.Base.Services;
using Stimulsoft.Report.Design.RT.Ribbon;

namespace Stimulsoft.Report.Design.RT.Panels
{
	internal sealed class ElledorToolboxPanelService : ElledorPanelService
	{
		#region Fields
        private readonly Stimulsoft.Controls.RT.Controls.RibbonMainTabControlItem toolboxContextualTabControl;
        /// <summary>
        /// Created lazily in BuildingToolboxAsync; null before the tab is first selected.
        /// </summary>
        private ElledorRibbonToolBoxTabControl toolBoxTabControl;
		#endregion

		#region Methods
        private async System.Threading.Tasks.Task BuildingToolboxAsync(Grid grid)
        {            
            this.toolBoxTabControl = new ElledorRibbonToolBoxTabControl(this.DesignerControl);
            // Kept collapsed while being filled; the caller makes it visible after the await.
            this.toolBoxTabControl.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

            var items = ElledorConfig.GetServices(ElledorLoadServiceType.Style);
            var data = new List<ElledorToolboxElement>();
            foreach (ElledorComponent service in items)
            {
                // Services not marked as permanent toolbox members are skipped. Each item is cast
                // to ElledorComponent by the foreach.
                if (service.PermanentInToolbox == false) continue;
                data.Add(new ElledorToolboxElement(service));
            }

            grid.Children.Insert(0, this.toolBoxTabControl);
            // The list order here defines the indexes that GetDragServiceByIndex resolves.
            this.toolBoxTabControl.itemsCVS.Source = data;
            this.toolBoxTabControl.gridViewConstantComponents.SelectedItem = null;

            // Waits 100 ms before the caller enables and shows the control.
            await System.Threading.Tasks.Task.Delay(100);
        }

        /// <summary>
        /// Clears any selection in the toolbox grid.
        /// </summary>
        internal void Unselected()
        {
            if (toolBoxTabControl.gridViewConstantComponents.SelectedItem != null)
                toolBoxTabControl.gridViewConstantComponents.SelectedItem = null;
            else
            {
                if (toolBoxTabControl.gridViewConstantComponents != null)
                    toolBoxTabControl.gridViewConstantComponents.SelectedItem = null;
            }
        }

		internal ElledorComponent GetDragServiceByIndex(int index)
		{
            // Throws when the index is outside the list built in BuildingToolboxAsync.
            return (this.toolBoxTabControl.itemsCVS.Source as List<ElledorToolboxElement>)[index].Service;
		}

        internal void UpdateButtons()
        {
            if (this.toolBoxTabControl == null) return;
            // The toolbox is usable only while a report is loaded.
            this.toolBoxTabControl.IsEnabled = this.DesignerControl.Report != null;
        }
        #endregion
		
		#region Handlers
        private async void ToolboxContextualTabControlSelectedItem(object sender, EventArgs e)
        {
            // Unsubscribing first makes the toolbox get built just once, on the first selection.
            this.toolboxContextualTabControl.SelectedItem -= ToolboxContextualTabControlSelectedItem;

            var grid = new Grid();
            this.toolboxContextualTabControl.Content = grid;

            ProgressRing progressBar = new ProgressRing();
            progressBar.Style = (Style)Application.Current.Resources["ElledorProgressRingStyle"];
            grid.Children.Add(progressBar);

            await BuildingToolboxAsync(grid);

            // Same enabling rule as UpdateButtons, applied to the freshly built control.
            this.toolBoxTabControl.IsEnabled = this.DesignerControl.Report != null;
            this.toolBoxTabControl.Visibility = Visibility.Visible;

            grid.Children.Remove(progressBar);
            progressBar.IsActive = false;
        }
		#endregion

		public ElledorToolboxPanelService(ElledorDesignerControl designerControl)
			: base(designerControl)
		{
            this.toolboxContextualTabControl = new Stimulsoft.Controls.RT.Controls.RibbonMainTabControlItem {Tag = this};
            toolboxContextualTabControl.SelectedItem += ToolboxContextualTabControlSelectedItem;
            // The tab is registered with the main menu ribbon immediately, though its content is
            // built only when it is selected.
            this.DesignerControl.MainMenuPanelService.mainMenu.AddRibbonlTab(this.toolboxContextualTabControl);
		}

		public override void Localize()
		{
			this.toolboxContextualTabControl.Header = Base.Localization.ElledorLocalization.Get("PropertyMain", "Insert", true).ToUpper();
            // The toolbox control is localized only if it has already been built.
            if (this.toolBoxTabControl != null) this.toolBoxTabControl.Localize();
		}
	}
}
