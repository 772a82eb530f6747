/*
 * Edits the Restrictions property through an Edit button that opens a restrictions control
 * anchored to the button. The control receives the current value, with SetNewValue as its
 * callback. SetNewValue caches the chosen value and writes it to every selected object. CheckValue
 * reads the objects only until a value has been cached.
 */
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Design.RT.Chart;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.RT;
using System;
using System.Reflection;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorRestrictionsProperty : ElledorProperty
	{
		private readonly ElledorEditorToggleButton editorButton;

		/// <summary>
		/// Null until first read; once set, it is the value offered on every later opening.
		/// </summary>
		private ElledorRestrictions? restrictionsValue;

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            this.CheckValue();
            // GetValueOrDefault unwraps the nullable field, which CheckValue has just filled.
            ElledorRestrictionsControl.Show(this.editorButton, this.restrictionsValue.GetValueOrDefault(), this.SetNewValue);
        }

		protected override void SetNewValue(object value)
		{
			ElledorRestrictions restrictions = (ElledorRestrictions)value;
			// Caching here means the next opening shows this choice without re-reading the
			// objects.
			this.restrictionsValue = restrictions;

			for (int index = 0; index < this.objs.Length; index++)
			{
				Type type = this.objs[index].GetType();
				PropertyInfo info = type.GetProperty(this.propertyName);
				info.SetValue(this.objs[index], restrictions, null);
			}
		}
		
		private void CheckValue()
		{
		    if (this.restrictionsValue.HasValue)
		    {
		        return;
		    }
		    if (this.objs.Length != 1)
		    {
		        // With several objects selected, or none, the editor starts from
		        // ElledorRestrictions.All instead of reading any object.
		        this.restrictionsValue = ElledorRestrictions.All;
		    }
		    else
		    {
		        Type type = this.objs[0].GetType();
		        PropertyInfo info = type.GetProperty(this.propertyName);
		        this.restrictionsValue = (ElledorRestrictions)info.GetValue(this.objs[0], null);
		    }
		}

		public ElledorRestrictionsProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "Restrictions")
		{
            var grid = this.CreateGrid();
            this.editorButton = new ElledorEditorToggleButton { Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]" };
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);
		}
	}
}
