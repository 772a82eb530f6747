/*
 * An interactive ARGB/HSV color editor. The hue slider and a saturation/value rectangle with a
 * draggable marker form one view. Alpha, red, green and blue sliders with matching text boxes form
 * the other. Every edit funnels into UpdateControls, which rewrites the other view, the gradient
 * previews and NewColor. It runs under the _lock flag, so the ValueChanged and SelectionChanged
 * events raised by its own writes return at once instead of looping. The Ok and Cancel buttons
 * raise Closed with the bool taken from the clicked button's Tag.
 */
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace Stimulsoft.Controls.RT.Controls.ColorPicker
{
    public sealed partial class ElledorColorPickerControl : Control
    {
        #region Fields
        /// <summary>
        /// Re-entrancy guard: true only while UpdateControls or a text-box revert is writing to
        /// controls. Every handler checks it first.
        /// </summary>
        private bool _lock;

        private GradientStop _gradientStopHsvColor;
        private Rectangle _rectangleHsv;
        private Slider _sliderHsv;

        private Slider _sliderAlpha;
        private GradientStop _gradientStopAlpha0;
        private GradientStop _gradientStopAlpha1;

        private Slider _sliderRed;
        private GradientStop _gradientStopRed0;
        private GradientStop _gradientStopRed1;

        private Slider _sliderGreen;
        private GradientStop _gradientStopGreen0;
        private GradientStop _gradientStopGreen1;

        private Slider _sliderBlue;
        private GradientStop _gradientStopBlue0;
        private GradientStop _gradientStopBlue1;

        private TextBox _textBoxAlpha;
        private TextBox _textBoxRed;
        private TextBox _textBoxGreen;
        private TextBox _textBoxBlue;

        private Rectangle _rectangleNewColor;
        private Rectangle _rectangleCurrentColor;

        private ElledorWindowNavigationLeftButton _buttonOk;
        private ElledorWindowNavigationLeftButton _buttonCancel;

        /// <summary>
        /// Moves the marker over the HSV rectangle. Its X and Y are the pointer position minus 7,
        /// and GetHsvColor adds the 7 back.
        /// </summary>
        private TranslateTransform ttHSV;
        #endregion

        #region Properties
        private Color _newColor = Colors.White;
        public Color NewColor
        {
            get
            {
                return _newColor;
            }
            private set
            {
                _newColor = value;
                // The swatch may not exist yet, so the value is still kept in _newColor and shown
                // only once the rectangle is available.
                if (_rectangleNewColor != null)
                    _rectangleNewColor.Fill = new SolidColorBrush(value);
            }
        }

        private Color? _currentColor;
        public Color CurrentColor
        {
            // Reads Transparent until a color has been assigned.
            get { return _currentColor ?? Colors.Transparent; }
            set
            {
                _currentColor = value;
                // Before the swatch rectangle exists, only the value is stored; the other controls
                // are not synchronised at this point.
                if (_rectangleCurrentColor == null) return;

                UpdateControls(CurrentColor, true, true, true);
                _rectangleCurrentColor.Fill = new SolidColorBrush(CurrentColor);
            }
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Hue comes straight from the slider. Saturation is the marker's horizontal offset and
        /// value is its inverted vertical offset, each divided by 281 and clamped to 0..1. Alpha is
        /// taken from the alpha slider. For example, the marker at X = 133.5, Y = 274 gives x =
        /// 140.5, so s = 0.5, and y = 281, so v = 0.
        /// </summary>
        private Color GetHsvColor()
        {
            var h = _sliderHsv.Value;
            double x = (ttHSV.X + 7);
            double y = (ttHSV.Y + 7);

            var s = x / 281.0;
            if (s < 0)
                s = 0;
            else if (s > 1.0)
                s = 1.0;

            var l = 1.0 - y / 281.0;
            if (l < 0)
                l = 0;
            else if (l > 1.0)
                l = 1.0;

            var color = ElledorColorPickerHelper.Hsv2Rgb(h, s, l);
            color.A = (byte) _sliderAlpha.Value;

            return color;
        }

        /// <summary>
        /// The hsv, rgb and updateAlpha flags pick which controls to rewrite. NewColor is always
        /// set. A call made while _lock is already held does nothing at all, including not setting
        /// NewColor. The finally block releases the lock even if a write throws.
        /// </summary>
        private void UpdateControls(Color color, bool hsv, bool rgb, bool updateAlpha)
        {
            if (_lock) return;

            try
            {
                _lock = true;
                if (hsv)
                {
                    var h = ElledorColorPickerHelper.GetHue(color);
                    var s = ElledorColorPickerHelper.GetHsvS(color);
                    var v = ElledorColorPickerHelper.GetHsvV(color);

                    _sliderHsv.Value = h;
                    // The hue gradient always shows the pure hue at full saturation and value,
                    // whatever the chosen color is.
                    _gradientStopHsvColor.Color = ElledorColorPickerHelper.Hsv2Rgb(h, 1.0, 1.0);

                    // This is the inverse of GetHsvColor: s = 0.5, v = 0 gives x = 140.5, y = 281,
                    // so the marker is placed at 133.5, 274.
                    var x = s*281.0;
                    var y = (1.0 - v)*281.0;
                    ttHSV.X = x - 7;
                    ttHSV.Y = y - 7;
                }

                if (rgb)
                {
                    var a = color.A;
                    var r = color.R;
                    var g = color.G;
                    var b = color.B;

                    if (updateAlpha)
                    {
                        _sliderAlpha.Value = a;
                        _textBoxAlpha.Text = a.ToString();
                    }

                    // Each channel's gradient runs from 0 to 255 in that channel with the other
                    // channels fixed, so every slider previews what moving it alone would give.
                    _gradientStopAlpha0.Color = Color.FromArgb(0, r, g, b);
                    _gradientStopAlpha1.Color = Color.FromArgb(255, r, g, b);

                    _sliderRed.Value = r;
                    _gradientStopRed0.Color = Color.FromArgb(255, 0, g, b);
                    _gradientStopRed1.Color = Color.FromArgb(255, 255, g, b);
                    _textBoxRed.Text = r.ToString();

                    _sliderGreen.Value = g;
                    _gradientStopGreen0.Color = Color.FromArgb(255, r, 0, b);
                    _gradientStopGreen1.Color = Color.FromArgb(255, r, 255, b);
                    _textBoxGreen.Text = g.ToString();

                    _sliderBlue.Value = b;
                    _gradientStopBlue0.Color = Color.FromArgb(255, r, g, 0);
                    _gradientStopBlue1.Color = Color.FromArgb(255, r, g, 255);
                    _textBoxBlue.Text = b.ToString();
                }

                NewColor = color;
            }
            finally
            {
                _lock = false;
            }
        }

        /// <summary>
        /// The slider values are truncated by the byte casts; for example, 127.9 becomes 127.
        /// </summary>
        private Color GetRgbColor()
        {
            var a = (byte) _sliderAlpha.Value;
            var r = (byte) _sliderRed.Value;
            var g = (byte) _sliderGreen.Value;
            var b = (byte) _sliderBlue.Value;

            return Color.FromArgb(a, r, g, b);
        }
        #endregion

        #region HSV
        private void SliderHsvValueChanged(object sender, RangeBaseValueChangedEventArgs e)
        {
            if (_lock) return;
            // The hue gradient is refreshed directly because the UpdateControls call below passes
            // hsv = false and would not touch it.
            _gradientStopHsvColor.Color = ElledorColorPickerHelper.Hsv2Rgb(e.NewValue, 1.0, 1.0);

            var color = GetHsvColor();
            // Only the RGB side is rewritten. Alpha is left alone because GetHsvColor already took
            // it from the alpha slider.
            UpdateControls(color, false, true, false);
        }

        private bool _trackingHsv;
        private void RectangleHsvPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            _trackingHsv = true;
            var point = e.GetCurrentPoint(_rectangleHsv).Position;

            // The marker is moved even while _lock is held; only the color recalculation is
            // skipped.
            ttHSV.X = point.X - 7;
            ttHSV.Y = point.Y - 7;
            if (_lock) return;
            var color = GetHsvColor();
            UpdateControls(color, false, true, false);
        }

        private void RectangleHsvPointerMoved(object sender, PointerRoutedEventArgs e)
        {
            // Dragging only follows the pointer after a press inside the rectangle.
            if (!_trackingHsv) return;
            var point = e.GetCurrentPoint(_rectangleHsv).Position;

            ttHSV.X = point.X - 7;
            ttHSV.Y = point.Y - 7;
            if (_lock) return;
            var color = GetHsvColor();
            UpdateControls(color, false, true, false);
        }

        private void RectangleHsvPointerExitedExited(object sender, PointerRoutedEventArgs e)
        {
            // Leaving the rectangle is what ends a drag.
            _trackingHsv = false;
        }
        #endregion
        
        #region ARGB
        /// <summary>
        /// Valid text is forwarded to the alpha slider, whose ValueChanged handler then does the
        /// update. Text that is not a byte (for example "300" or "abc") is reverted to NewColor's
        /// alpha. The revert runs under _lock so that writing the text does not re-enter this
        /// handler.
        /// </summary>
        private void TextBoxAlphaSelectionChanged(object sender, RoutedEventArgs e)
        {
            if (_lock) return;
            
            byte a;

            if (byte.TryParse(_textBoxAlpha.Text, out a))
            {
                // Comparing with the slider first avoids setting the same value again while the
                // user types.
                if((byte)_sliderAlpha.Value != a)
                    _sliderAlpha.Value = a;
            }
            else
            {
                _lock = true;
                _textBoxAlpha.Text = _newColor.A.ToString();
                _lock = false;
            }
        }

        private void TextBoxRedSelectionChanged(object sender, RoutedEventArgs e)
        {
            if (_lock) return;    
            
            byte r;

            if (byte.TryParse(_textBoxRed.Text, out r))
            {
                if((byte)_sliderRed.Value != r)
                    _sliderRed.Value = r;
            }
            else
            {
                _lock = true;
                _textBoxRed.Text = _newColor.R.ToString();
                _lock = false;
            }
        }

        private void TextBoxGreenSelectionChanged(object sender, RoutedEventArgs e)
        {
            if (_lock) return;    
            
            byte g;

            if (byte.TryParse(_textBoxGreen.Text, out g))
            {
                if((byte)_sliderGreen.Value != g)
                    _sliderGreen.Value = g;
            }
            else
            {
                _lock = true;
                _textBoxGreen.Text = _newColor.G.ToString();
                _lock = false;
            }
        }

        private void TextBoxBlueSelectionChanged(object sender, RoutedEventArgs e)
        {
            if (_lock) return;    
            
            byte b;

            if (byte.TryParse(_textBoxBlue.Text, out b))
            {
                if((byte)_sliderBlue.Value != b)
                    _sliderBlue.Value = b;
            }
            else
            {
                _lock = true;
                _textBoxBlue.Text = _newColor.B.ToString();
                _lock = false;
            }
        }

        private void SliderAlphaValueChanged(object sender, RangeBaseValueChangedEventArgs e)
        {
            if (_lock) return;
            
            var color = GetRgbColor();
            // updateAlpha is true so that the alpha text box follows the slider; the RGB handler
            // passes false because alpha has not changed.
            UpdateControls(color, true, true, true);
        }

        private void SliderRGBValueChanged(object sender, RangeBaseValueChangedEventArgs e)
        {
            if (_lock) return;
            
            var color = GetRgbColor();
            UpdateControls(color, true, true, false);
        }

        private void ButtonOkCancelClick(object sender, RoutedEventArgs e)
        {
            // The button's Tag must hold a boxed bool, which becomes the dialog result.
            var button = (Button) sender;
            InvokeClosed((bool)button.Tag);
        }
        #endregion

        #region Close
        public event ElledorColorPickerClosedEventHandler Closed;

        private void InvokeClosed(bool dialogResult)
        {
            if (Closed != null)
                Closed(this, dialogResult);
        }

        #endregion
    }
}
