/*
 * Editor control for time formats: lists localized time patterns, and writes the chosen pattern
 * into the time-format service. Build fills both the visible list and the parallel Formats list,
 * and returns the index of the service's current pattern. Each later selection saves the pattern
 * into the service and raises UpdateSample so the hosting window can refresh its sample.
 */
#region Using directives
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Stimulsoft.Base;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.Services;
using Windows.ApplicationModel;
#endregion

namespace Stimulsoft.Report.Design.RT.TextFormats
{
    internal sealed partial class ElledorTimeEditorControl : UserControl, IElledorFormatEditor
    {
        #region Events
        public event EventHandler UpdateSample;
        #endregion

        #region Fields
        internal ElledorReport report = null;
        /// <summary>
        /// Index i holds the raw pattern shown by list item i, so a list index maps straight to a
        /// pattern.
        /// </summary>
        readonly List<string> Formats = new List<string>();
        private readonly ElledorTimeFormatService service;
        /// <summary>
        /// True only while the constructor builds the list, so SaveSettings writes nothing during
        /// that step.
        /// </summary>
        private readonly bool Lock;
        #endregion

        #region Methods
        public void InvokeUpdateSample()
        {
            this.SaveSettings();
            if (this.UpdateSample != null) this.UpdateSample(this, EventArgs.Empty);
        }


        public void SaveSettings()
        {
            if (!this.Lock) this.service.StringFormat = this.Formats[this.listBoxFormats.SelectedIndex];
        }


        private int Build(string category, ItemCollection items)
        {
            int count = 0;
            string[] keys = ElledorLocalization.GetKeys("Formats");
            foreach (string keyName in keys)
            {
                // Only localization keys whose name contains the category text, such as "time",
                // are used.
                if (keyName.IndexOf(category) <= -1) continue;

                string key = ElledorLocalization.Get("Formats", keyName);
                if (key == null) continue;
				
                // A leading '*' marks a pattern that is shown as a formatted sample, with the star
                // kept as a prefix, while the raw pattern without the star is stored.
                if (key.Length > 0 && key[0] == '*')
                {
                    this.Formats.Add(key.Substring(1));
                    items.Add('*' + this.service.Format(key.Substring(1), this.service.Sample));
                }
                else
                {
                    this.Formats.Add(key);
                    items.Add(key);
                }                
            }

            foreach (string format in this.Formats)
            {
                if (format == this.service.StringFormat) return count;

                count++;
            }
            // A current pattern that matches no listed one is appended as its own entry. For
            // example, with three listed patterns and none equal to it, it becomes the fourth item
            // and index 3 is returned.
            this.Formats.Add(this.service.StringFormat);
            items.Add(this.service.StringFormat);

            return items.Count - 1;
        }
        #endregion

        #region Handlers
        private void ListBoxFormatsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.InvokeUpdateSample();
        }
        #endregion

        #region Methods.ElledorComponent.Overrides
        public ElledorTimeEditorControl(Report.Components.TextFormats.ElledorTimeFormatService service)
        {
            this.InitializeComponent();
            if (DesignMode.DesignModeEnabled) return;

            this.service = service;
            this.Lock = true;
            this.service = service;
            this.listBoxFormats.SelectedIndex = this.Build("time", this.listBoxFormats.Items);
            this.Lock = false;
            // The handler is attached only after the initial selection is set, so building the
            // list raises no UpdateSample.
            this.listBoxFormats.SelectionChanged += new Windows.UI.Xaml.Controls.SelectionChangedEventHandler(this.ListBoxFormatsSelectionChanged);
        }
        #endregion        
    }
}
