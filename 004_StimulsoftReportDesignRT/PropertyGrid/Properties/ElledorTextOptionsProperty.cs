/*
 * Edits the text options of the selected components in a window seeded with a cached value. On the
 * first press, CheckDefaultValue fills defaultValue from the single object, or with a new instance
 * for a multi-selection. When the window closes with an accepted result, its TextOptionsValue goes
 * through SetNewValue. SetNewValue keeps that value as the new cache, writes it to every selected
 * object by reflection and refreshes the report. The button caption stays the localized Edit
 * label.
 */
using System;
using System.Reflection;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.ShapeTypes;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.TextFormats;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Design.RT.Chart;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.RT.PropertyGrid;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorTextOptionsProperty : ElledorProperty
    {
        #region Handler events
        private readonly ElledorEditorToggleButton editorButton;
        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            // Runs on every press but only loads once, because it returns early when the cache is
            // already set.
            CheckDefaultValue();
            ElledorTextOptionsWindow textOptionsWindow = new ElledorTextOptionsWindow(this.defaultValue);
            textOptionsWindow.Closed += new System.EventHandler(textOptionsWindow_Closed);
            textOptionsWindow.Show();
        }
        #endregion

        #region Methods.event
        private void textOptionsWindow_Closed(object sender, System.EventArgs e)
        {
            // Reset before the result is checked, so a cancelled window also releases the button.
            this.editorButton.IsChecked = false;
            ElledorTextOptionsWindow textOptionsWindow = (ElledorTextOptionsWindow)sender;
            if (!textOptionsWindow.DialogResult)
                return;
            this.SetNewValue(textOptionsWindow.TextOptionsValue);
        }
        #endregion

        #region Methods
        protected override void SetNewValue(object value)
        {
            // The one instance becomes the cache and is written to every selected object, so the
            // next window opens with this choice.
            this.defaultValue = (ElledorTextOptions)value;
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                pi.SetValue(this.objs[index], this.defaultValue, null);
            }
            UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
        }

        /// <summary>
        /// Holds the options last read or written. It is null until the first press.
        /// </summary>
        ElledorTextOptions defaultValue;
        private void CheckDefaultValue()
        {
            if (this.defaultValue != null) return;
            // Several objects may hold different options, so a new ElledorTextOptions is offered
            // instead of any one object's value.
            if (this.objs.Length > 1)
                this.defaultValue = new ElledorTextOptions();
            else
            {
                Type type = this.objs[0].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                this.defaultValue = (ElledorTextOptions)pi.GetValue(this.objs[0], null);
            }
        }

        public ElledorTextOptionsProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "TextOptions", false, true, false)
        {
            Grid grid = CreateGrid();
            this.editorButton = new ElledorEditorToggleButton();
            this.editorButton.Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]";
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);

            grid.Children.Add(this.editorButton);
        }
        #endregion
    }
}
