/*
 * Shows a brush as a kind picker plus one matching editor panel, and raises BrushChanged when the
 * user picks a kind. Assigning Brush runs SetBrush, which selects the kind index and fills that
 * panel's fields while Lock is true. The selection handler swaps the panel into brushContainer.
 * Only when Lock is false does it either ask the panel for a new brush or store an empty brush and
 * raise the event.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Drawing;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Text;
using Windows.UI;
using Windows.System;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls.Brush;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Controls
{
    internal sealed partial class PropertyGridBrushControl : UserControl
    {
        #region Fields
        /// <summary>
        /// Each panel is created on first selection of its kind and reused afterwards, so values
        /// typed into it persist while switching kinds.
        /// </summary>
        private ElledorSolidControl solidControl;
        private ElledorGradientControl gradientControl;
        private ElledorGlareControl glareControl;

        /// <summary>
        /// While true, selection changes still swap panels but do not produce a brush or raise
        /// BrushChanged, so loading a brush is not echoed back as an edit.
        /// </summary>
        internal bool Lock = false;
        internal ElledorBrush _brush = null;
        #endregion

        #region Constructor
        public PropertyGridBrushControl()
        {
            InitializeComponent();
            // At design time the localized names are not loaded and the combo box stays empty.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;
            // The order of these names must match the indices used below: 0 none, 1 solid, 2
            // gradient, 3 glare.
            comboBoxBrushes.ItemsSource = ElledorPropertyGridLocalizationHelper.GetElledorBrushNames();
        }
        #endregion

        #region Properties
        public ElledorBrush Brush
        {
            get
            {
                return _brush;
            }
            set
            {
                _brush = value;
                // Runs on every assignment, even of the same instance, so the editors are always
                // refilled.
                SetBrush();
            }
        }
        #endregion

        private void SetBrush()
        {
            Lock = true;
            // Null or any other brush type falls through to index 0. The index is set before a
            // panel is used because the selection handler is what creates the panels.
            if (_brush is ElledorSolidBrush)
            {
                comboBoxBrushes.SelectedIndex = 1;
                solidControl.colotButtonSolid.SelectedBrush = new SolidColorBrush(((ElledorSolidBrush)_brush).Color);
            }
            else if (_brush is ElledorGradientBrush)
            {
                comboBoxBrushes.SelectedIndex = 2;
                gradientControl.colorButtonStartColor.SelectedBrush = new SolidColorBrush(((ElledorGradientBrush)_brush).StartColor);
                gradientControl.colorButtonEndColor.SelectedBrush = new SolidColorBrush(((ElledorGradientBrush)_brush).EndColor);
                gradientControl.textBoxAngle.Text = ((ElledorGradientBrush)_brush).Angle.ToString();
                // Hides any error marker left over from earlier invalid input.
                gradientControl.textBoxAngle.ShowError = Visibility.Collapsed;
            }
            else if (_brush is ElledorGlareBrush)
            {
                comboBoxBrushes.SelectedIndex = 3;
                glareControl.textBoxAngle.Text = ((ElledorGlareBrush)_brush).Angle.ToString();
                glareControl.colorButtonStartColor.SelectedBrush = new SolidColorBrush(((ElledorGlareBrush)_brush).StartColor);
                glareControl.colorButtonEndColor.SelectedBrush = new SolidColorBrush(((ElledorGlareBrush)_brush).EndColor);
                glareControl.textBoxFocus.Text = ((ElledorGlareBrush)_brush).Focus.ToString();
                glareControl.textBoxScale.Text = ((ElledorGlareBrush)_brush).Scale.ToString();
                glareControl.textBoxAngle.ShowError = Visibility.Collapsed;
                glareControl.textBoxFocus.ShowError = Visibility.Collapsed;
                glareControl.textBoxScale.ShowError = Visibility.Collapsed;
            }
            else
                comboBoxBrushes.SelectedIndex = 0;
            Lock = false;
        }

        private void ComboBoxBrushesSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Remains null for index 0 or an index outside 0 to 3, such as -1, which leads to the
            // empty-brush branch.
            IElledorPropertyGridBrushControl control = null;
            if (comboBoxBrushes.SelectedIndex == 0)
                this.brushContainer.Child = null;

            else if (comboBoxBrushes.SelectedIndex == 1)
            {
                if (solidControl == null) solidControl = new ElledorSolidControl(this);
                this.brushContainer.Child = solidControl;
                control = solidControl;
            }

            else if (comboBoxBrushes.SelectedIndex == 2)
            {
                if (gradientControl == null) gradientControl = new ElledorGradientControl(this);
                this.brushContainer.Child = gradientControl;
                control = gradientControl;
            }

            else if (comboBoxBrushes.SelectedIndex == 3)
            {
                if (glareControl == null) glareControl = new ElledorGlareControl(this);
                this.brushContainer.Child = glareControl;
                control = glareControl;
            }


            // The panel is swapped before this check, so SetBrush can fill its fields.
            if (Lock)
                return;

            if (control != null)
            {
                control.SetNewBrush();
            }
            else
            {
                // Assigns the field, not the Brush property, so SetBrush is not rerun and the
                // selection is left as the user made it.
                this._brush = new ElledorEmptyBrush();
                InvokeBrushChanged();
            }
        }

        #region Events
        public event EventHandler BrushChanged;

        internal void InvokeBrushChanged()
        {
            // Does nothing when there are no subscribers.
            if (BrushChanged != null) BrushChanged(this, EventArgs.Empty);
        }
        #endregion
    }
}
