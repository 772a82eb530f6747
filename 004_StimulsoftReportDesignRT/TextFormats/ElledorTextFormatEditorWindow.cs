/*
 * Shows a dialog for choosing the text format of a component and editing that format's settings.
 * Build fills the list with one entry per registered text-format service, reusing the component's
 * current format object for the entry of the same type and preselecting it. Each selection shows a
 * sample and loads a matching editor control into the properties group. The editor raises
 * UpdateSample so the sample label refreshes. OK has the editor save its settings into the
 * selected service object, then assigns a clone of that object to the component.
 */
#region Using directives

using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Base;
using Windows.ApplicationModel;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.HelpOnline;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base.Services;
using Stimulsoft.Report.Components;
#endregion

namespace Stimulsoft.Report.Design.RT.TextFormats
{
    internal sealed partial class ElledorTextFormatEditorWindow : ElledorWindow
    {
        #region Fields
        private readonly ElledorDesignerControl designerControl;
        private readonly Report.Components.IElledorTextFormat textComponent;
        #endregion       

        #region Methods
        public ElledorTextFormatEditorWindow(ElledorDesignerControl designerControl, Report.Components.IElledorTextFormat textComponent)
        {

            this.InitializeComponent();

            // In the designer the fields stay unset and no list is built, so the window only
            // renders its markup.
            if (DesignMode.DesignModeEnabled) return;

            this.HasHelpButton = true;

            this.designerControl = designerControl;
            this.textComponent = textComponent;

            
            // Build must run before UpdateSelection, because UpdateSelection reads the selection
            // that Build sets; if no service matches the current format, nothing is selected and
            // the properties group stays empty.
            this.Localize();
            this.Build();
            this.UpdateSelection();
        }


        private void Localize()
        {
            this.Title = ElledorLocalization.Get("FormFormatEditor", "title");
            this.groupBoxFormats.Header = ElledorLocalization.Get("FormFormatEditor", "Formats");
            this.groupBoxSample.Header = ElledorLocalization.Get("FormFormatEditor", "Sample");
            this.groupBoxProperties.Header = ElledorLocalization.Get("FormFormatEditor", "Properties");
            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
        }


        private void Build()
        {
            var services = ElledorConfig.GetServices(ElledorLoadServiceType.Text);            
            Type currentType = this.textComponent.TextFormat != null ? this.textComponent.TextFormat.GetType() : null;

            // Every service adds exactly one item, so index always equals the position of the item
            // just added and can be used as SelectedIndex.
            int index = 0;
            foreach (ElledorService service in services)
            {
                ElledorListBoxItem item;

                // The entry for the current format carries the component's own format object, not
                // the registered service, so the editor starts from the component's existing
                // settings.
                if ((this.textComponent.TextFormat != null) && (service.GetType() == currentType))
                {
                    item = new ElledorListBoxItem()
                    {
                        Content = this.textComponent.TextFormat.ToString(),
                        Tag = this.textComponent.TextFormat
                    };
                    this.listBoxFormats.Items.Add(item);
                    this.listBoxFormats.SelectedIndex = index;
                }
                else
                {
                    item = new ElledorListBoxItem()
                    {
                        Content = service.ToString(),
                        Tag = service
                    };
                    this.listBoxFormats.Items.Add(item);
                }
                index++;
            }
        }


        private void UpdateSelection()
        {
            if (this.listBoxFormats.SelectedItem == null) return;

            var format = ((this.listBoxFormats.SelectedItem as ElledorListBoxItem).Tag as ElledorFormatService);

            // When the format string comes from a variable there is nothing to format, so the
            // label keeps its previous text.
            if (!format.IsFormatStringFromVariable) this.labelSample.Text = format.Format(format.Sample);

            IElledorFormatEditor editor = this.GetFormatEditor(format);
            if (editor != null)
            {
                editor.UpdateSample += this.UpdateSample;
                this.groupBoxProperties.Content = editor;
            }
            else this.groupBoxProperties.Content = null;
        }


        /// <summary>
        /// Called on every list selection change; unlike the parameterless overload, it clears the
        /// properties group when the selected tag is not a format service.
        /// </summary>
        private void UpdateSelection(ElledorFormatService service)
        {
            if (service == null) 
            {
                this.groupBoxProperties.Content = null;
                return;
            }

            if (!service.IsFormatStringFromVariable) this.labelSample.Text = service.Format(service.Sample);
			
            IElledorFormatEditor editor = this.GetFormatEditor(service);
            if (editor != null)
            {
                editor.UpdateSample += this.UpdateSample;
                this.groupBoxProperties.Content = editor;
            }
            else this.groupBoxProperties.Content = null;
        }


        /// <summary>
        /// Picks an editor control by the service's id and casts the service to the class that
        /// editor expects; any id not listed returns null, which leaves the properties group empty.
        /// </summary>
        public IElledorFormatEditor GetFormatEditor(ElledorFormatService formatService)
        {
            switch (formatService.FormatServiceId)
            {
                case Stimulsoft.Report.ElledorFormatServiceId.Boolean:
                    return new ElledorBooleanEditorControl(formatService as Report.Components.TextFormats.ElledorBooleanFormatService);

                case Stimulsoft.Report.ElledorFormatServiceId.Currency:
                    return new ElledorCurrencyEditorControl(formatService as ElledorCurrencyFormatService);

                case Stimulsoft.Report.ElledorFormatServiceId.Custom:
                    return new ElledorCustomEditorControl(formatService as ElledorCustomFormatService);

                case Stimulsoft.Report.ElledorFormatServiceId.Date:
                    return new ElledorDateEditorControl(formatService as Report.Components.TextFormats.ElledorDateFormatService);

                case Stimulsoft.Report.ElledorFormatServiceId.Number:
                    return new ElledorNumberEditorControl(formatService as ElledorNumberFormatService);

                case Stimulsoft.Report.ElledorFormatServiceId.Percentage:
                    return new ElledorPercentageEditorControl(formatService as ElledorPercentageFormatService);
					
                case Stimulsoft.Report.ElledorFormatServiceId.Time:
                    return new ElledorTimeEditorControl(formatService as Report.Components.TextFormats.ElledorTimeFormatService);
            }

            return null;
        }
        #endregion

        #region Handlers
        protected override async void HelpButtonClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync(@"user-manual/report_internals_text_formatting.htm");
        }


        private void UpdateSample(object sender, EventArgs e)
        {
            // Re-reads the selected item's service on each call, so the sample reflects whatever
            // settings the editor has already written into that object.
            var format = ((this.listBoxFormats.SelectedItem as ElledorListBoxItem).Tag as ElledorFormatService);

            if (!format.IsFormatStringFromVariable) this.labelSample.Text = format.Format(format.Sample);
        }


        private void ListBoxFormatsSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            this.UpdateSelection((this.listBoxFormats.SelectedItem as ElledorListBoxItem).Tag as ElledorFormatService);
        }


        private void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            // Settings are saved before cloning so the copy given to the component includes the
            // edits made in the editor.
            if (this.groupBoxProperties.Content != null) ((IElledorFormatEditor)this.groupBoxProperties.Content).SaveSettings();
            this.textComponent.TextFormat = (ElledorFormatService)((this.listBoxFormats.SelectedItem as ListBoxItem).Tag as IElledorCloneable).Clone();
            this.DialogResult = true;
        }


        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            // Closes without touching the component, so the object the component already holds
            // stays as it was.
            this.Close();            
        }
        #endregion
    }
}
