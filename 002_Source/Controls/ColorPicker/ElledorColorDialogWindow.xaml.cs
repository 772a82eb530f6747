/*
 * Hosts a color picker in a dialog. CurrentColor is pushed straight into the picker, and NewColor
 * is read back from it. When the picker reports closing, a confirmed choice is handed to the
 * attached RibbonColorButton, the button reference is dropped, and the dialog result is set.
 */
using Stimulsoft.Controls.RT.Helpers;
using Windows.UI;

namespace Stimulsoft.Controls.RT.Controls.ColorPicker
{
	public sealed partial class ElledorColorDialogWindow
	{
		
        public ElledorColorDialogWindow()
		{
			this.InitializeComponent();
			ShowInCenter = true;
		}
        #region Properties
        Color _currentColor = Colors.Transparent;
        public Color CurrentColor
        {
            get
            {
                return _currentColor;
            }
            set
            {
                _currentColor = value;
                colorPicker.CurrentColor = _currentColor;
            }
        }

        public Color NewColor
        {
            get
            {
                return colorPicker.NewColor;
            }
        }
        #endregion

        private void ThisClosed(object sender, bool dialogResult)
        {
            if (ColorButton != null)
            {
                if (dialogResult)
                    ColorButton.InvokeSelectedColor(colorPicker.NewColor);
                // Cleared so that a later close with no newly assigned button reports nothing to
                // this one.
                ColorButton = null;
            }

            this.DialogResult = dialogResult;
        }

        internal RibbonColorButton ColorButton;
    }
}
