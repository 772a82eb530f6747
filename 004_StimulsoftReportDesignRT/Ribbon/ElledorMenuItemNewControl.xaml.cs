/*
 * Menu panel for creating a new report. On Loaded it fills an observable list, bound through
 * cvsItems, with a single blank-report entry. Localize rebuilds that entry and the label in the
 * current language. Clicking an entry closes the main menu popup and starts a blank report through
 * DesignerControl.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Report.Design.RT.Ribbon
{
    internal sealed partial class ElledorMenuItemNewControl : UserControl
    {
        /// <summary>
        /// Must be assigned before any entry is clicked, since the click handler dereferences it.
        /// </summary>
        internal ElledorDesignerControl DesignerControl;

        private sealed class NewItemElement
        {
            private readonly string text;

            public string Text
            {
                get 
                {
                    return this.text;
                }
            }

            public BitmapImage ImageSource
            {
                get
                {
                    // Every entry shows the same image, a fresh BitmapImage on each read.
                    return new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/MainMenu/BlackReport.png", UriKind.Absolute));
                }
            }

            public NewItemElement(string text)
            {
                this.text = text;
            }
        }

        private ObservableCollection<NewItemElement> listItems;

        public void Localize()
        {
            // Before Loaded runs the list is null, so only the label changes; BuildAsync later
            // creates the entry already localized.
            if (this.listItems != null)
            {
                this.listItems.Clear();
                this.listItems.Add(new NewItemElement(ElledorLocalization.Get("Wizards", "BlankReport", true)));
            }

            this.labelNew.Text = ElledorLocalization.Get("Gui", "colorpickerdialog_newcolorlabel", true);
        }

        private async Task BuildAsync()
        {
            this.listItems = new ObservableCollection<NewItemElement>();
            // The source is bound before the entry is added, so the view receives the addition as
            // a collection change.
            this.cvsItems.Source = this.listItems;

            this.listItems.Add(new NewItemElement(ElledorLocalization.Get("Wizards", "BlankReport", true)));

            // BuildAsync completes only after a further half-second wait, which the Loaded handler
            // awaits.
            await Task.Delay(500);
        }

        private async void GridViewNewItemsItemClick(object sender, ItemClickEventArgs e)
        {
            // The popup is closed first so the menu is not left open while the new report is being
            // created.
            this.DesignerControl.MainMenuPanelService.mainMenu.ClosePopup();
            await ElledorActions.MainMenu.InvokeReportNewBlankAsync(this.DesignerControl);
        }

        public ElledorMenuItemNewControl()
        {
            this.InitializeComponent();
            // Each Loaded event makes a new collection, so reloading replaces the entries rather
            // than appending.
            this.Loaded += async (sender, e) => await this.BuildAsync();
        }
    }
}
