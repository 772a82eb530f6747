/*
 * Edits the sort direction and grouping condition of a group component inside the designer. On
 * arrival it takes the designer control and component from the navigation parameter, saves the
 * designer's right panel state, locks the designer, fills the localized texts and loads the
 * group's values. Two toggles pick an expression or data column page, which PagesChecked shows in
 * the inner frame. OK writes the sort direction back, asks the inner page to save its state, and
 * copies the matching slot of states into the condition. Leaving the page restores the panel state
 * and unlocks the designer.
 */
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
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Report.Design.RT.Editors.GroupHeaderBand;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base;
using Windows.UI.Xaml.Resources;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.HelpOnline;

namespace Stimulsoft.Report.Design.RT.Editors
{
	/// <summary>
	/// Provides the design of the page of the group page.
	/// </summary>
	internal sealed partial class ElledorGroupHeaderBandEditorPage : ElledorPageBase
	{
		#region Fields

		private readonly ElledorPageHeader headerControl;
		/// <summary>
		/// Two slots read by ButtonOkClick: index 0 for expression mode and 1 for data column mode,
		/// each expected to be an object array whose first element is the condition string.
		/// </summary>
		internal Object[] states = new Object[2];
	    private ElledorDesignerControl designerControl;
	    private ElledorComponent component;
	    private ElledorDesignerRightPanelState lastDesignerPanelState;

		#endregion

		/// <summary>
		/// Initializes a new instance of the ElledorGroupHeaderBandEditorPage.
		/// </summary>
        public ElledorGroupHeaderBandEditorPage()
		{
			#region Version for RT studio

			this.InitializeComponent();

			// In the XAML designer this returns early, so headerControl stays null there.
			if (DesignMode.DesignModeEnabled)
				return;

			this.headerControl = new ElledorPageHeader(this);
			this.headerControl.BackButton.Click += new RoutedEventHandler(this.BackButtonClick);
            // Inserted at index 0 so the header is the root grid's first child.
            this.rootGrid.Children.Insert(0, headerControl);

            #endregion
        }

		#region Methods.Localize

		protected override void Localize()
		{
			AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
			AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
			this.headerControl.Title = ElledorLocalization.Get("FormTitles", "GroupConditionForm");
			
			this.pageExpression.Content = ElledorLocalization.Get("PropertyMain", "Expression");
			this.pageDataColumn.Content = ElledorLocalization.Get("PropertyMain", "DataColumn");
			// The order of these three items must match the indices 0, 1 and 2 used in
			// OnNavigatedTo and ButtonOkClick.
			this.comboBoxSortDirection.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorGroupSortDirectionNone"));
			this.comboBoxSortDirection.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorGroupSortDirectionAscending"));
			this.comboBoxSortDirection.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorGroupSortDirectionDescending"));

			this.labelSortDirection.Text = ElledorLocalization.Get("PropertyMain", "SortDirection");
		}

		#endregion

		protected override void OnNavigatedTo(NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);

		    // The parameter must be an object array holding the designer control and then the
		    // component; the component must also implement IElledorGroup.
		    Object[] parameters = (Object[])e.Parameter;
            designerControl = (ElledorDesignerControl)parameters[0];
            component = (ElledorComponent)parameters[1];            

			// The panel state is saved before locking so that OnNavigatedFrom can restore it.
			lastDesignerPanelState = this.designerControl.SaveRightPanelState();
			this.designerControl.LockDesignerControl();
			// The combo box gets its items only here, so this must run before the SelectedIndex
			// assignments below.
			this.Localize();
			
			#region Load State
			
			IElledorGroup group = (IElledorGroup)component;
			switch (group.SortDirection)
			{
				case ElledorGroupSortDirection.None:
					this.comboBoxSortDirection.SelectedIndex = 0;
					break;

				case ElledorGroupSortDirection.Ascending:
					this.comboBoxSortDirection.SelectedIndex = 1;
					break;

				case ElledorGroupSortDirection.Descending:
					this.comboBoxSortDirection.SelectedIndex = 2;
					break;
			}


            // A non-empty condition value selects data column mode; a null or empty value selects
            // expression mode.
            if (!string.IsNullOrEmpty(group.Condition.Value))
			    pageDataColumn.IsChecked = true;		    
            else
                pageExpression.IsChecked = true;
            
            #endregion
        }

		protected override void OnNavigatedFrom(NavigationEventArgs e)
		{
			base.OnNavigatedFrom(e);
        
			// Undoes OnNavigatedTo: the panel state is restored first, then the designer is
			// unlocked.
			this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
			this.designerControl.UnlockDesignerControl();
		}

		#region Methods.Override
		protected override void BlockPage(bool useDictionaryPanel)
		{
			this.headerControl.BackButton.IsEnabled = false;
			this.bottomAppBar.IsEnabled = false;
			this.comboBoxSortDirection.IsEnabled = false;
			this.pageExpression.IsEnabled = false;
			this.pageDataColumn.IsEnabled = false;
		    this.rootFrame.IsEnabled = false;
		}

		protected override void UnblockPage()
		{
			this.headerControl.BackButton.IsEnabled = true;
			this.bottomAppBar.IsEnabled = true;
			this.comboBoxSortDirection.IsEnabled = true;
			this.pageExpression.IsEnabled = true;
			this.pageDataColumn.IsEnabled = true;
            this.rootFrame.IsEnabled = true;
		}

		protected override void GoBack()
		{
			this.designerControl.GoBack();
		}
		#endregion

		#region Handlers

		private async void buttonHelpClick(object sender, RoutedEventArgs e)
		{
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_groups_grouping_conditions.htm");
		}

		private void ButtonOkClick(object sender, RoutedEventArgs e)
		{   
            IElledorGroup group = (IElledorGroup)component;
            
            // A SelectedIndex of -1 matches no case and leaves SortDirection unchanged.
            switch (comboBoxSortDirection.SelectedIndex)
            {
                case 0:
                    group.SortDirection = ElledorGroupSortDirection.None;
                    break;

                case 1:
                    group.SortDirection = ElledorGroupSortDirection.Ascending;
                    break;

                case 2:
                    group.SortDirection = ElledorGroupSortDirection.Descending;
                    break;
            }

            ((IElledorEditorPage) rootFrame.Content).SaveState();

		    // The inner frame's current page must implement IElledorEditorPage, and its SaveState
		    // runs before states is read.
		    Object[] arr;

            if (pageDataColumn.IsChecked == true)
            {
                arr = (Object[])states[1];
                // The column name is wrapped in braces, so "Customers.City" is stored as
                // "{Customers.City}"; a null slot or null name leaves the condition unchanged.
                if (arr != null && arr[0] != null)
                    group.Condition.Value = "{" + (string)arr[0] + "}"; 
            }
            else
            {
                // A null slot leaves the condition unchanged, but a null first element is assigned
                // as is.
                arr = (Object[])states[0];
                if (arr != null)
                    group.Condition.Value = (string)arr[0];
            }


			this.GoBack();
		}

		private void BackButtonClick(object sender, RoutedEventArgs e)
		{
			this.GoBack();
		}

        private void PagesChecked(object sender, RoutedEventArgs e)
        {
            // The editor page itself comes first, so the inner pages can reach this page along
            // with the designer and component.
            Object[] parameters = {this, designerControl, component};
            // Senders are compared by reference; any other sender navigates nowhere.
            if (sender == pageExpression)
            {
                this.rootFrame.Navigate(typeof(ElledorExpressionPage), parameters);
            }
            else if (sender == pageDataColumn)
            {
                this.rootFrame.Navigate(typeof(ElledorDataColumnPage), parameters);
            }
        }
        #endregion
    }
}
