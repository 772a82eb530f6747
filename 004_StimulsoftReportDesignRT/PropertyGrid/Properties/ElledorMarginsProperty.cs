/*
 * Edits the Margins property through a button whose caption lists the margins as
 * Left;Right;Top;Bottom. Pressing it opens a margins window seeded with the current value. Only a
 * close with a true DialogResult passes the result to SetNewValue, which stores it, refreshes the
 * caption, writes a clone to each selected object and updates the report. With more than one
 * object selected, the starting value is a clone of ElledorMargins.Empty rather than any object's
 * value.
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
	internal sealed class ElledorMarginsProperty : ElledorProperty
	{
		private readonly ElledorEditorToggleButton editorButton;

		/// <summary>
		/// Value shown on the button; it is read once in the constructor and replaced only by
		/// SetNewValue.
		/// </summary>
		private ElledorMargins defaulMargins;

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			var window = new ElledorMarginsWindow(this.defaulMargins);
            window.Closed += this.MarginsWindowClosed;

			window.Show();
		}

        private void MarginsWindowClosed(object sender, EventArgs e)
		{
            // Unchecked on every close, including a cancel, so the toggle returns to its normal
            // state.
            this.editorButton.IsChecked = false;

			var window = (ElledorMarginsWindow)sender;
			if (!window.DialogResult) return;

			this.SetNewValue(window.MarginsValue);
		}

		protected override void SetNewValue(object value)
		{
			this.defaulMargins = (ElledorMargins)value;

			this.editorButton.Content = $"{this.defaulMargins.Left};{this.defaulMargins.Right};{this.defaulMargins.Top};{this.defaulMargins.Bottom}";

			for (int index = 0; index < this.objs.Length; index++)
			{
				Type type = this.objs[index].GetType();
				PropertyInfo info = type.GetProperty(this.propertyName);
				info.SetValue(this.objs[index], this.defaulMargins.Clone(), null);
			}

		    // Example: when a single ElledorPage is selected, the second argument is false; when
		    // two components are selected, updateOnlyComponents is passed through.
		    var isSingleReport = this.objs.Length == 1 && this.objs[0] is ElledorPage;
            this.UpdateReport(true, !isSingleReport && this.updateOnlyComponents, false, false);
		}
		
		private void CheckValue()
        {
            if (this.objs.Length == 1)
            {
                Type type = this.objs[0].GetType();
                PropertyInfo info = type.GetProperty(this.propertyName);
                // The as cast yields null if the property value is not an ElledorMargins.
                this.defaulMargins = info.GetValue(this.objs[0], null) as ElledorMargins;
            }
            else
            {
                this.defaulMargins = (ElledorMargins)ElledorMargins.Empty.Clone();
            }
		}

		public override void UpdateProperty()
		{
            // Redraws the caption from the held value without re-reading the objects.
            this.editorButton.Content = $"{this.defaulMargins.Left};{this.defaulMargins.Right};{this.defaulMargins.Top};{this.defaulMargins.Bottom}";
		}

		public ElledorMarginsProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "Margins")
		{
            var grid = this.CreateGrid();

			this.CheckValue();
            this.editorButton = new ElledorEditorToggleButton { Content = $"{this.defaulMargins.Left};{this.defaulMargins.Right};{this.defaulMargins.Top};{this.defaulMargins.Bottom}" };
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);
		}
	}
}
