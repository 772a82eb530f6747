using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Events
{
	internal sealed partial class ElledorPropertyGridEvent
	{
		#region Methods
		/// <summary>
		/// Puts in the second column the text box that shows the script of the event and writes an edited script
		/// back to every selected object when it loses the focus.
		/// </summary>
		private void CreateEditor(Grid mainGrid)
		{
			this.textBox = new ElledorTextBox
			{
				Text = this.CheckValue() ?? string.Empty,
				VerticalAlignment = VerticalAlignment.Center
			};
			this.textBox.SetValue(Grid.ColumnProperty, 1);
			// The script is written when focus leaves the box, not on every keystroke.
			this.textBox.LostFocus += this.TextBoxLostFocus;
			mainGrid.Children.Add(this.textBox);
		}
		#endregion

		#region Handlers
		private void TextBoxLostFocus(object sender, RoutedEventArgs e)
		{
			// With one selected object an unchanged text is not written back. With several objects
			// the text is always written, so every selected object ends up with the same script.
			if (this.objs.Length == 1 && this.textBox.Text == (this.CheckValue() ?? string.Empty)) return;

			this.SetNewValue(this.textBox.Text);
			this.propertyGrid.UpdateReport(false, false, false, false);
		}
		#endregion
	}
}
