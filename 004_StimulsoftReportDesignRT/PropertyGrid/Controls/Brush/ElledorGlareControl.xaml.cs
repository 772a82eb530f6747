/*
 * Edits a glare brush through angle, focus and scale text boxes and two colour buttons. A commit
 * builds a new ElledorGlareBrush, stores it on the shared PropertyGridBrushControl and calls
 * InvokeBrushChanged. A text edit commits only when its box loses focus after a change made while
 * the owner's Lock was off. Colour changes commit immediately unless Lock is set. SetNewBrush
 * checks the fields in order and stops at the first bad one, leaving the current brush as it was.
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
	internal sealed partial class ElledorGlareControl : UserControl, IElledorPropertyGridBrushControl
	{
		#region Fields
		private readonly PropertyGridBrushControl brushControl;
		/// <summary>
		/// Each box has its own dirty flag. TextChanged sets it and LostFocus clears it, so leaving
		/// an unedited box does not rebuild the brush.
		/// </summary>
		private bool textAngleChanged;
		private bool textFocusChanged;
		private bool textScaleChanged;
		#endregion

		public void SetNewBrush()
		{
			double angle;
			// Any number that parses is accepted for the angle; no range is enforced.
			if (!double.TryParse(this.textBoxAngle.Text, out angle))
			{
				this.textBoxAngle.ShowError = Visibility.Visible;
				ElledorPropertyGridHelper.ShowError();
				return;
			}
			this.textBoxAngle.ShowError = Visibility.Collapsed;
			float focus;
		    // Focus must lie within 0 to 1 inclusive: "0.5" passes, while "1.5" or "-0.1" are
		    // rejected.
		    if (!float.TryParse(this.textBoxFocus.Text, out focus) || focus < 0f || focus > 1)
		    {
                this.textBoxFocus.ShowError = Visibility.Visible;
                ElledorPropertyGridHelper.ShowError();
                return;
		    }
		    this.textBoxFocus.ShowError = Visibility.Collapsed;
            float scale;
            if (!float.TryParse(this.textBoxScale.Text, out scale) || scale < 0f || scale > 1)
            {
                this.textBoxScale.ShowError = Visibility.Visible;
                // Scale uses the same 0 to 1 range. On failure this box is also reset to "1",
                // whereas angle and focus keep the bad text.
                this.textBoxScale.Text = "1";
                ElledorPropertyGridHelper.ShowError();
                return;
            }
		    this.textBoxScale.ShowError = Visibility.Collapsed;
			// Both colours are read from the buttons' current brushes at commit time. The new
			// brush replaces the owner's brush before the change is announced.
			this.brushControl._brush = new ElledorGlareBrush(this.colorButtonStartColor.SelectedBrush.Color, this.colorButtonEndColor.SelectedBrush.Color, angle, focus, scale);
			this.brushControl.InvokeBrushChanged();
		}

		#region.ctor
		public ElledorGlareControl(PropertyGridBrushControl brushControl)
		{
			this.InitializeComponent();

            // In the XAML designer the method returns early, leaving brushControl null and no
            // handlers attached.
            if (DesignMode.DesignModeEnabled) return;

			this.brushControl = brushControl;
			Height = 200;

			this.labelAngle.Text = ElledorLocalization.Get("PropertyMain", "Angle");
			this.labelStartColor.Text = ElledorLocalization.Get("PropertyMain", "StartColor");
			this.labelEndColor.Text = ElledorLocalization.Get("PropertyMain", "EndColor");
            this.labelFocus.Text = ElledorLocalization.Get("PropertyMain", "Focus");
            this.labelScale.Text = ElledorLocalization.Get("PropertyMain", "Scale");

			this.textBoxAngle.TextChanged += TextBoxAngleTextChanged;
			this.textBoxAngle.LostFocus += TextBoxAngleLostFocus;
            // The 0.5 default is formatted with the current culture, matching the culture TryParse
            // uses when reading it back.
            this.textBoxFocus.Text = 0.5f.ToString();
            this.textBoxFocus.TextChanged += TextBoxFocusTextChanged;
            this.textBoxFocus.LostFocus += TextBoxFocusLostFocus;
            this.textBoxScale.TextChanged += TextBoxScaleTextChanged;
            this.textBoxScale.LostFocus += TextBoxScaleLostFocus;

			this.colorButtonStartColor.SelectedColorChanged += ColorButtonSelectedColorChanged;
			this.colorButtonEndColor.SelectedColorChanged += ColorButtonSelectedColorChanged;

			this.textBoxAngle.InputScope = ElledorInputScopeHelpers.Number;
			this.textBoxFocus.InputScope = ElledorInputScopeHelpers.Number;
			this.textBoxScale.InputScope = ElledorInputScopeHelpers.Number;
		}
		#endregion

		#region Methods.Events
		private void TextBoxAngleTextChanged(object sender, TextChangedEventArgs e)
		{
			if (this.brushControl.Lock) return;
			this.textAngleChanged = true;
		}

		private void TextBoxAngleLostFocus(object sender, RoutedEventArgs e)
		{
			// Losing focus without a tracked change does nothing.
			if (!this.textAngleChanged) return;
			this.textAngleChanged = false;

			SetNewBrush();
		}

		private void TextBoxFocusTextChanged(object sender, TextChangedEventArgs e)
		{
			if (this.brushControl.Lock) return;
			this.textFocusChanged = true;
		}

		private void TextBoxFocusLostFocus(object sender, RoutedEventArgs e)
		{
			if (!this.textFocusChanged) return;
			this.textFocusChanged = false;

			SetNewBrush();
		}

		private void TextBoxScaleTextChanged(object sender, TextChangedEventArgs e)
		{
			if (this.brushControl.Lock) return;
			this.textScaleChanged = true;
		}

		private void TextBoxScaleLostFocus(object sender, RoutedEventArgs e)
		{
			if (!this.textScaleChanged) return;
			this.textScaleChanged = false;

			SetNewBrush();
		}

		private void ColorButtonSelectedColorChanged(object sender, Color color)
		{
			// Colour picks skip the focus step and commit at once, unless the owner is locked.
			if (this.brushControl.Lock) return;
			SetNewBrush();
		}
		#endregion
	}
}
