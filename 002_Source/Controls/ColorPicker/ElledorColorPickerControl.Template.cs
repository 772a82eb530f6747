/*
 * Builds the color picker's visual parts from its control template and connects them to its
 * handlers. The constructor sets the default style key, and the platform then applies that style's
 * template and calls OnApplyTemplate. OnApplyTemplate stores each named part in a field,
 * subscribes the sliders, text boxes, square and buttons, and finally reassigns CurrentColor. The
 * handlers wired here share the part fields this method fills, so they can only do their work
 * after it has run.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace Stimulsoft.Controls.RT.Controls.ColorPicker
{
    // These attributes list each part name and type that OnApplyTemplate looks up and casts. A
    // template must supply all of them with exactly these names and types: a missing part comes
    // back as null and the event subscriptions below then throw, and a part of another type makes
    // its cast throw.
    [TemplatePart(Name = "rectangleHsv", Type = typeof(Rectangle))]
    [TemplatePart(Name = "gradientStopHsvColor", Type = typeof(GradientStop))]
    [TemplatePart(Name = "ttHSV", Type = typeof(TranslateTransform))]
    [TemplatePart(Name = "sliderHsv", Type = typeof(Slider))]
    [TemplatePart(Name = "sliderAlpha", Type = typeof(Slider))]
    [TemplatePart(Name = "sliderRed", Type = typeof(Slider))]
    [TemplatePart(Name = "sliderGreen", Type = typeof(Slider))]
    [TemplatePart(Name = "sliderBlue", Type = typeof(Slider))]
    [TemplatePart(Name = "gradientStopAlpha0", Type = typeof(GradientStop))]
    [TemplatePart(Name = "gradientStopAlpha1", Type = typeof(GradientStop))]
    [TemplatePart(Name = "gradientStopRed0", Type = typeof(GradientStop))]
    [TemplatePart(Name = "gradientStopRed1", Type = typeof(GradientStop))]
    [TemplatePart(Name = "gradientStopGreen0", Type = typeof(GradientStop))]
    [TemplatePart(Name = "gradientStopGreen1", Type = typeof(GradientStop))]
    [TemplatePart(Name = "gradientStopBlue0", Type = typeof(GradientStop))]
    [TemplatePart(Name = "gradientStopBlue1", Type = typeof(GradientStop))]
    [TemplatePart(Name = "textBoxAlpha", Type = typeof(TextBox))]
    [TemplatePart(Name = "textBoxRed", Type = typeof(TextBox))]
    [TemplatePart(Name = "textBoxGreen", Type = typeof(TextBox))]
    [TemplatePart(Name = "textBoxBlue", Type = typeof(TextBox))]
    [TemplatePart(Name = "rectangleNewColor", Type = typeof(Rectangle))]
    [TemplatePart(Name = "rectangleCurrentColor", Type = typeof(Rectangle))]
    [TemplatePart(Name = "buttonOk", Type = typeof(ElledorWindowNavigationLeftButton))]
    [TemplatePart(Name = "buttonCancel", Type = typeof(ElledorWindowNavigationLeftButton))]
    public sealed partial class ElledorColorPickerControl
    {
        #region Methods
        /// <summary>
        /// Takes the parts of the template (the 281 x 281 saturation and value square with its marker, the hue, alpha,
        /// red, green and blue sliders with their gradients and text boxes, the new and current colors, OK and Cancel),
        /// attaches their handlers and shows the current color.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            // The base call comes first, before any part is looked up.
            base.OnApplyTemplate();

            _rectangleHsv = (Rectangle)GetTemplateChild("rectangleHsv");
            _gradientStopHsvColor = (GradientStop)GetTemplateChild("gradientStopHsvColor");
            ttHSV = (TranslateTransform)GetTemplateChild("ttHSV");
            _sliderHsv = (Slider)GetTemplateChild("sliderHsv");

            _sliderAlpha = (Slider)GetTemplateChild("sliderAlpha");
            _gradientStopAlpha0 = (GradientStop)GetTemplateChild("gradientStopAlpha0");
            _gradientStopAlpha1 = (GradientStop)GetTemplateChild("gradientStopAlpha1");
            _sliderRed = (Slider)GetTemplateChild("sliderRed");
            _gradientStopRed0 = (GradientStop)GetTemplateChild("gradientStopRed0");
            _gradientStopRed1 = (GradientStop)GetTemplateChild("gradientStopRed1");
            _sliderGreen = (Slider)GetTemplateChild("sliderGreen");
            _gradientStopGreen0 = (GradientStop)GetTemplateChild("gradientStopGreen0");
            _gradientStopGreen1 = (GradientStop)GetTemplateChild("gradientStopGreen1");
            _sliderBlue = (Slider)GetTemplateChild("sliderBlue");
            _gradientStopBlue0 = (GradientStop)GetTemplateChild("gradientStopBlue0");
            _gradientStopBlue1 = (GradientStop)GetTemplateChild("gradientStopBlue1");

            _textBoxAlpha = (TextBox)GetTemplateChild("textBoxAlpha");
            _textBoxRed = (TextBox)GetTemplateChild("textBoxRed");
            _textBoxGreen = (TextBox)GetTemplateChild("textBoxGreen");
            _textBoxBlue = (TextBox)GetTemplateChild("textBoxBlue");

            _rectangleNewColor = (Rectangle)GetTemplateChild("rectangleNewColor");
            _rectangleCurrentColor = (Rectangle)GetTemplateChild("rectangleCurrentColor");
            _buttonOk = (ElledorWindowNavigationLeftButton)GetTemplateChild("buttonOk");
            _buttonCancel = (ElledorWindowNavigationLeftButton)GetTemplateChild("buttonCancel");

            // Releasing the pointer and leaving the square both go to one handler, so the two
            // cases are treated alike.
            _sliderHsv.ValueChanged += SliderHsvValueChanged;
            _rectangleHsv.PointerPressed += RectangleHsvPointerPressed;
            _rectangleHsv.PointerMoved += RectangleHsvPointerMoved;
            _rectangleHsv.PointerReleased += RectangleHsvPointerExitedExited;
            _rectangleHsv.PointerExited += RectangleHsvPointerExitedExited;

            _sliderAlpha.ValueChanged += SliderAlphaValueChanged;
            // The three colour sliders share one handler, while alpha has its own.
            _sliderRed.ValueChanged += SliderRGBValueChanged;
            _sliderGreen.ValueChanged += SliderRGBValueChanged;
            _sliderBlue.ValueChanged += SliderRGBValueChanged;

            // Each text box has its own SelectionChanged handler, unlike the colour sliders, which
            // share one.
            _textBoxAlpha.SelectionChanged += TextBoxAlphaSelectionChanged;
            _textBoxRed.SelectionChanged += TextBoxRedSelectionChanged;
            _textBoxGreen.SelectionChanged += TextBoxGreenSelectionChanged;
            _textBoxBlue.SelectionChanged += TextBoxBlueSelectionChanged;

            // The Tags hold true for OK and false for Cancel, matching dialogResult in
            // ElledorColorPickerClosedEventHandler. Both buttons then share one click handler.
            _buttonOk.Tag = true;
            _buttonCancel.Tag = false;
            _buttonOk.Click += ButtonOkCancelClick;
            _buttonCancel.Click += ButtonOkCancelClick;

            // Assigning CurrentColor to itself runs its setter again now that the parts are held.
            // It stays last so that anything the setter touches already has its fields and
            // handlers in place.
            CurrentColor = CurrentColor;
        }
        #endregion

        public ElledorColorPickerControl()
        {
            // The platform finds the default style by this key, and that style supplies the
            // template whose parts OnApplyTemplate reads.
            DefaultStyleKey = typeof(ElledorColorPickerControl);
        }
    }
}
