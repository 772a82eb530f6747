/*
 * Edits the ShiftMode value of the selected components through a popup opened from a toggle button
 * whose caption is fixed to the localized Edit label. The current mode is cached in a nullable
 * field. The first press loads it lazily, and each choice the popup reports through SetNewValue
 * overwrites it. SetNewValue writes that choice by reflection to the property named propertyName
 * on every selected object.
 */
using System;
using System.Collections.Generic;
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
    internal sealed class ElledorShiftModeProperty : ElledorProperty
    {
        #region Fields
        private readonly ElledorEditorToggleButton editorButton;
        /// <summary>
        /// Null until the first press or the first choice. Afterwards it holds the last mode
        /// written, so later presses reopen the popup with it rather than rereading the objects.
        /// </summary>
        private ElledorShiftMode? shiftMode;
        #endregion

        #region Methods
        protected override void SetNewValue(object value)
        {
            this.shiftMode = (ElledorShiftMode)value;
            ElledorShiftMode shiftModeValue = this.shiftMode.Value;
            
            for (int index = 0; index < this.objs.Length; index++)
            {
                // Reflection is done per object because the selection may mix component types,
                // each with its own ShiftMode property. GetProperty returns null for a type
                // without a property of that name.
                Type type = this.objs[index].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                pi.SetValue(this.objs[index], shiftModeValue, null);
            }
        }

        private void SetDefaultValue()
        {
            // With several objects there is no single current value, so None is the starting point
            // shown in the popup.
            if (this.objs.Length == 1)
            {
                Type type = this.objs[0].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                this.shiftMode = (ElledorShiftMode)pi.GetValue(this.objs[0], null);
            }
            else
                this.shiftMode = ElledorShiftMode.None;
        }

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            // The load runs only while the cache is empty. After that, the cached mode is what the
            // popup opens with.
            if (this.shiftMode == null) this.SetDefaultValue();
            // SetDefaultValue always assigns the field, so GetValueOrDefault here only unwraps the
            // nullable for the call.
            ElledorShiftModeControl.Show(this.editorButton, this.shiftMode.GetValueOrDefault(), SetNewValue);
        }

        public ElledorShiftModeProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "ShiftMode")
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
