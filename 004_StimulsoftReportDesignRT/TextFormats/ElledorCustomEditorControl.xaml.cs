/*
 * Lets the user pick or type a custom format mask and stores it in an ElledorCustomFormatService.
 * The constructor fills the list from localized "Formats" entries whose keys contain "custom". It
 * keeps the bare masks in Formats at the same indexes as the list items, then selects the entry
 * equal to the service's current mask. Choosing an entry copies its mask into the text box, and
 * InvokeUpdateSample then writes the text box back into the service before raising UpdateSample.
 */
using System;
using System.Collections.Generic;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components.TextFormats;
using Windows.ApplicationModel;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.TextFormats
{
    internal sealed partial class ElledorCustomEditorControl : UserControl, IElledorFormatEditor
    {
        #region Fields

        #region IElledorFormatEditor.Events
        public event EventHandler UpdateSample;
        /// <summary>
        /// Settings are saved before UpdateSample is raised, so handlers see the service already
        /// holding the new mask.
        /// </summary>
        public void InvokeUpdateSample()
        {
            this.SaveSettings();
            if (this.UpdateSample != null)
                this.UpdateSample(this, EventArgs.Empty);
        }

        /// <summary>
        /// The text box, not the list, supplies the mask, so a typed mask that matches no list
        /// entry is still saved.
        /// </summary>
        public void SaveSettings()
        {
            if (!this.Lock)
            {
                this.service.StringFormat = this.textBoxFormatMask.Text;
            }
        }
        #endregion

        private readonly ElledorCustomFormatService service;
        /// <summary>
        /// Being readonly, it can change only in the constructor, so it is true only while the
        /// initial values load and false afterwards.
        /// </summary>
        private readonly bool Lock;
        internal ElledorReport report = null;
        /// <summary>
        /// Holds the bare masks in list order, so a list index also indexes this list.
        /// </summary>
        private readonly List<string> Formats = new List<string>();
        #endregion

        public ElledorCustomEditorControl(ElledorCustomFormatService service)
        {
            this.InitializeComponent();
            // In the designer the control is left with no service and an empty list.
            if (DesignMode.DesignModeEnabled) return;
			
            this.service = service;
            this.Localize();
            this.Lock = true;
            this.listBoxFormats.SelectedIndex = this.Build(service, "custom", this.listBoxFormats.Items);
            // Set after the selection so the box shows the service's mask even when Build returned
            // -1 and nothing is selected.
            this.textBoxFormatMask.Text = service.StringFormat;
            this.Lock = false;
        }

        private void Localize()
        {
            this.labelFormatMask.Text = ElledorLocalization.Get("FormFormatEditor", "FormatMask");
        }

        /// <summary>
        /// An entry starting with '*' is shown by example: for "*0.00" the list gets '*' plus the
        /// sample formatted with "0.00", while Formats gets "0.00". Other entries are shown and
        /// stored unchanged. Returns the index of the first stored mask equal to
        /// service.StringFormat, or -1. Formats is only appended to, so each instance calls this
        /// once.
        /// </summary>
        private int Build(ElledorFormatService service, string category, ItemCollection items)
        {
            int index = 0;
            string[] keys = ElledorLocalization.GetKeys("Formats");
            foreach (string key in keys)
            {
                if (key.IndexOf(category) <= -1)
                    continue;
                var text = ElledorLocalization.Get("Formats", key);
                if (text == null)
                    continue;
                if (text.Length > 0 && text[0] == '*')
                {
                    this.Formats.Add(text.Substring(1));
                    items.Add('*' + service.Format(text.Substring(1), service.Sample));
                }
                else
                {
                    this.Formats.Add(text);
                    items.Add(text);
                }
            }

            // getting the current format index
            foreach (string format in this.Formats)
            {
                if (format == service.StringFormat)
                    return index;
                index++;
            }

            return -1;
        }

        private void ListBoxFormatsSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            int selectedIndex = this.listBoxFormats.SelectedIndex;
            // A cleared selection (index -1) passes null to the text box instead of indexing
            // Formats.
            this.textBoxFormatMask.Text = selectedIndex >= 0 ? this.Formats[selectedIndex] : null;
            this.InvokeUpdateSample();
        }
    }
}
