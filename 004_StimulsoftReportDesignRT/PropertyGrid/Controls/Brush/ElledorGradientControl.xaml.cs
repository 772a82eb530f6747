/*
 * Edits a two-colour gradient brush through an angle text box and start and end colour buttons. It
 * uses the same commit path as the glare editor: SetNewBrush validates the angle, writes a new
 * ElledorGradientBrush to the shared PropertyGridBrushControl and calls InvokeBrushChanged. A
 * single dirty flag makes angle edits commit on focus loss.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.ApplicationModel;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Helper.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Controls.Brush
{
	internal sealed partial class ElledorGradientControl : UserControl, IElledorPropertyGridBrushControl
	{
		#region Fields
		private readonly PropertyGridBrushControl brushControl;
		/// <summary>
		/// Set only by unlocked text changes and cleared on focus loss, so tabbing through the box
		/// without editing does not rebuild the brush.
		/// </summary>
		private bool textChanged;
		#endregion

		public void SetNewBrush()
		{
            double angle;
            // The angle has no range check. A parse failure shows the error marker and leaves the
            // current brush unchanged.
            if (!double.TryParse(this.textBoxAngle.Text, out angle))
			{
				this.textBoxAngle.ShowError = Visibility.Visible;
				ElledorPropertyGridHelper.ShowError();
				return;
			}
			this.textBoxAngle.ShowError = Visibility.Collapsed;
			this.brushControl._brush = new ElledorGradientBrush(this.colorButtonStartColor.SelectedBrush.Color, this.colorButtonEndColor.SelectedBrush.Color, angle);
			this.brushControl.InvokeBrushChanged();
		}
		
		#region.ctor
		public ElledorGradientControl(PropertyGridBrushControl brushControl)
		{
			this.InitializeComponent();

            // In the XAML designer construction stops here, with no owner and no handlers.
            if (DesignMode.DesignModeEnabled) return;

			this.brushControl = brushControl;
			Height = 120;	
			this.labelAngle.Text = ElledorLocalization.Get("PropertyMain", "Angle");
			this.labelStartColor.Text = ElledorLocalization.Get("PropertyMain", "StartColor");
			this.labelEndColor.Text = ElledorLocalization.Get("PropertyMain", "EndColor");
			this.textBoxAngle.TextChanged += TextBoxAngleTextChanged;
			this.textBoxAngle.LostFocus += TextBoxAngleLostFocus;
			this.colorButtonStartColor.SelectedColorChanged += ColorButtonSelectedColorChanged;
			this.colorButtonEndColor.SelectedColorChanged += ColorButtonSelectedColorChanged;
			this.textBoxAngle.InputScope = ElledorInputScopeHelpers.Number;
		}
		#endregion

		#region Methods.Events
		private void TextBoxAngleTextChanged(object sender, TextChangedEventArgs e)
		{
			if (this.brushControl.Lock) return;
			this.textChanged = true;
		}

		private void TextBoxAngleLostFocus(object sender, RoutedEventArgs e)
		{
			if (!this.textChanged) return;
			this.textChanged = false;

			SetNewBrush();
		}

		private void ColorButtonSelectedColorChanged(object sender, Color color)
		{
			// This handler does not check Lock, so colour changes rebuild the brush even while the
			// owner is locked.
			SetNewBrush();
		}		
		#endregion
    }
}
