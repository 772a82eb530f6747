/*
 * Property-grid row for the Image property. A toggle button shows one localized label in
 * parentheses when an image is assigned and another when none is. Checking the button opens an
 * image editor window preloaded with the first object's image if that object is an ElledorStyle.
 * Closing the editor unchecks the button, and only a true DialogResult writes the edited bitmap
 * back to the style, refreshes the label and calls UpdateReport.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.Editors;
using Windows.UI.Xaml.Controls;
using System.Reflection;
using Stimulsoft.Controls.RT.Controls;
using System;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorSimpleImageProperty : ElledorProperty
	{
		private readonly ElledorEditorToggleButton editorButton;

		private void EditorButtonChecked(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
		    WriteableBitmap bitmap = null;
		    var style = objs[0] as ElledorStyle;
		    if (style != null)
		    {
		        bitmap = style.Image;
		    }

		    var editor = new ElledorSimpleImageEditorWindow {Bitmap = bitmap};
            editor.Closed += SimpleImageEditorWindowClosed;
            editor.Show();
		}

		private void SimpleImageEditorWindowClosed(object sender, System.EventArgs e)
		{
		    // Unchecked before the DialogResult test, so a cancelled edit still releases the
		    // toggle and it can open the editor again.
		    editorButton.IsChecked = false;

            var editor = (ElledorSimpleImageEditorWindow)sender;
            if (!editor.DialogResult) return;
            var style = objs[0] as ElledorStyle;
            if (style != null) style.Image = editor.Bitmap;
            // The label follows style.Image after the write, so clearing the bitmap in the editor
            // shows the not-assigned label, and a first object that is not a style also gets it.
            string val = style != null && style.Image != null ? ElledorLocalization.Get("Components", "ElledorImage") : ElledorLocalization.Get("Report", "NotAssigned");
            editorButton.Content = "(" + val + ")";
            UpdateReport();
		}

		/// <summary>
		/// With exactly one object, reads the named property by reflection and picks the label by
		/// whether the value is null. With any other count, the button text is empty.
		/// </summary>
		private void CheckValue()
		{
			if (objs.Length == 1)
			{
				System.Type classType = objs[0].GetType();
			    var info = classType.GetProperty(propertyName);
				var obj = info.GetValue(objs[0], null);
			    string val = obj != null ? ElledorLocalization.Get("Components", "ElledorImage") : ElledorLocalization.Get("Report", "NotAssigned");
				editorButton.Content = "(" + val + ")";
			}
			else
			{
				editorButton.Content = string.Empty;
			}
		}

		public override void UpdateProperty()
		{
			CheckValue();
		}

		public ElledorSimpleImageProperty(Stimulsoft.Report.RT.PropertyGrid.IElledorPropertyGrid propertyGrid,
			Object[] objs)
			: base(propertyGrid, objs, "Image", false, false, true)
		{
		    var grid = CreateGrid();

		    editorButton = new ElledorEditorToggleButton();
			editorButton.Checked += EditorButtonChecked;
			Grid.SetColumn(editorButton, 1);

		    this.CheckValue();
            grid.Children.Add(editorButton);
		}
	}
}
