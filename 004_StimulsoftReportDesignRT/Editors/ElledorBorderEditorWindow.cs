/*
 * A modal editor for a single ElledorBorder: it loads the border's size, colour, topmost flag, pen
 * style and sides into the dialog's controls, then writes every user change straight back into the
 * held border field and redraws a preview. The constructor runs Localize, which fills the
 * pen-style list, before Init, which selects an entry in that list by index. The list order and
 * the index mapping in Init and ListBoxPenStylesSelectionChanged must therefore stay in step.
 * UpdateBorder rebuilds the preview from the field after each change. OK only sets DialogResult;
 * callers read the edited value through Border.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Core;
using Windows.UI.Xaml.Media;
using Windows.UI.Popups;
using Windows.ApplicationModel;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Localization;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Report.RT.HelpOnline;
using Stimulsoft.Controls.RT.Events;

namespace Stimulsoft.Report.Design.RT.Editors
{
    internal sealed partial class ElledorBorderEditorWindow : ElledorWindow
    {
        #region Fields
        /// <summary>
        /// The border being edited. Every handler writes into it as the user works, so the dialog
        /// keeps no separate working copy.
        /// </summary>
        private ElledorBorder border;
        #endregion

        #region Properties
        /// <summary>
        /// Exposes the edited border so the caller can read the result after the dialog closes.
        /// </summary>
        public ElledorBorder Border
        {
            get
            {
                return this.border;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the texts for the current language and rebuilds the pen-style list. The seven
        /// entries are added in a fixed order, and that order defines the index-to-style mapping
        /// used by Init and by the selection handler.
        /// </summary>
        private void Localize()
        {
            this.Title = ElledorLocalization.Get("PropertyMain", "Border");
            
            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel", 0));
            // The list is cleared first so that repeated calls do not append the entries twice.
            this.listBoxPenStyles.Items.Clear();
            this.listBoxPenStyles.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleSolid"));
            this.listBoxPenStyles.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleDash"));
            this.listBoxPenStyles.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleDashDot"));
            this.listBoxPenStyles.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleDashDotDot"));
            this.listBoxPenStyles.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleDot"));
            this.listBoxPenStyles.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleDouble"));
            this.listBoxPenStyles.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleNone"));

            this.labelGroupSides.Text = ElledorLocalization.Get("PropertyMain", "Sides");
            this.labelGroupPenStyle.Text = ElledorLocalization.Get("PropertyMain", "Style");

            this.labelSize.Text = ElledorLocalization.Get("PropertyMain", "Size");
            this.labelColor.Text = ElledorLocalization.Get("PropertyMain", "Color");
            this.labelTopmost.Text = ElledorLocalization.Get("PropertyMain", "Topmost");
        }

        /// <summary>
        /// Copies the border's values into the controls. It must run after Localize, because the
        /// style list has to hold its entries before an index can be selected.
        /// </summary>
        private void Init()
        {
            // The cast truncates the size toward zero, and any result outside 1..5 falls back to
            // 1. For example, size 3.7 gives index 2, while size 0 or 8 gives index 0, matching
            // the five entries implied by ComboBoxSizeSelectionChanged.
            int size = (int)this.border.Size;
            if (size < 1 || size > 5) size = 1;
            this.comboBoxSize.SelectedIndex = size - 1;

            this.colorPickerColor.SelectedBrush = new SolidColorBrush(this.border.Color);
            this.checkBoxTopmost.IsChecked = this.border.Topmost;

            #region Style

            // The indexes follow the order in which Localize added the items. A style not listed
            // here leaves the list's selection unchanged.
            switch (this.border.Style)
            {
                case ElledorPenStyle.Solid:
                    this.listBoxPenStyles.SelectedIndex = 0;
                    break;

                case ElledorPenStyle.Dash:
                    this.listBoxPenStyles.SelectedIndex = 1;
                    break;

                case ElledorPenStyle.DashDot:
                    this.listBoxPenStyles.SelectedIndex = 2;
                    break;

                case ElledorPenStyle.DashDotDot:
                    this.listBoxPenStyles.SelectedIndex = 3;
                    break;

                case ElledorPenStyle.Dot:
                    this.listBoxPenStyles.SelectedIndex = 4;
                    break;

                case ElledorPenStyle.Double:
                    this.listBoxPenStyles.SelectedIndex = 5;
                    break;

                case ElledorPenStyle.None:
                    this.listBoxPenStyles.SelectedIndex = 6;
                    break;
            }

            #endregion

            #region Side

            // All and None each light only their own preset plus the matching side toggles. Any
            // other combination lights each side whose flag bit is set and leaves both preset
            // toggles off.
            switch (this.border.Side)
            {
                case ElledorBorderSides.All:
                    this.buttonAll.IsChecked = true;
                    this.buttonLeft.IsChecked = true;
                    this.buttonTop.IsChecked = true;
                    this.buttonRight.IsChecked = true;
                    this.buttonBottom.IsChecked = true;
                    break;

                case ElledorBorderSides.None:
                    this.buttonNone.IsChecked = true;
                    break;

                default:
                    if ((this.border.Side & ElledorBorderSides.Left) > 0) this.buttonLeft.IsChecked = true;
                    if ((this.border.Side & ElledorBorderSides.Top) > 0) this.buttonTop.IsChecked = true;
                    if ((this.border.Side & ElledorBorderSides.Right) > 0) this.buttonRight.IsChecked = true;
                    if ((this.border.Side & ElledorBorderSides.Bottom) > 0) this.buttonBottom.IsChecked = true;
                    break;
            }

            #endregion
        }

        /// <summary>
        /// Redraws the preview from the current border field. The preview shape is always 80 by 80
        /// and offset by 20,20 inside rootBorder.
        /// </summary>
        private void UpdateBorder()
        {
            // Old preview elements are removed first, so the None style ends up with an empty
            // preview rather than a stale one.
            this.rootBorder.Children.Clear();

            #region Border Draw

            switch (this.border.Style)
            {
                case ElledorPenStyle.None:
                    break;

                case ElledorPenStyle.Solid:
                    // The solid style uses a Border element so that each side can get its own
                    // thickness. A side that is absent gets thickness 0.
                    Border border2 = new Border()
                    {
                        Width = 80,
                        Height = 80,
                        BorderBrush = new SolidColorBrush(this.border.Color),
                        RenderTransform = new TranslateTransform() { X = 20, Y = 20 }
                    };
                    border2.BorderThickness = new Thickness(
                        this.border.IsLeftBorderSidePresent ? this.border.Size : 0,
                        this.border.IsTopBorderSidePresent ? this.border.Size : 0,
                        this.border.IsRightBorderSidePresent ? this.border.Size : 0,
                        this.border.IsBottomBorderSidePresent ? this.border.Size : 0);

                    this.rootBorder.Children.Add(border2);
                    break;

                case ElledorPenStyle.Double:
                    #region Outer and inner
                    // The double style draws two 1-pixel frames and ignores the border's size. The
                    // inner 76-pixel frame sits 2 pixels in from the outer 80-pixel one (22
                    // against 20), which leaves a 1-pixel gap between the two lines.
                    Border borderOuter = new Border()
                    {
                        Width = 80,
                        Height = 80,
                        RenderTransform = new TranslateTransform() { X = 20, Y = 20},
                        BorderBrush = new SolidColorBrush(this.border.Color),
                        BorderThickness = new Thickness(
                            this.border.IsLeftBorderSidePresent ? 1 : 0,
                            this.border.IsTopBorderSidePresent ? 1 : 0,
                            this.border.IsRightBorderSidePresent ? 1 : 0,
                            this.border.IsBottomBorderSidePresent ? 1 : 0)
                    };

                    Border borderInner = new Border()
                    {
                        Width = 76,
                        Height = 76,
                        BorderBrush = new SolidColorBrush(this.border.Color),
                        RenderTransform = new TranslateTransform { X = 22, Y = 22 },
                        BorderThickness = new Thickness(
                            this.border.IsLeftBorderSidePresent ? 1 : 0,
                            this.border.IsTopBorderSidePresent ? 1 : 0,
                            this.border.IsRightBorderSidePresent ? 1 : 0,
                            this.border.IsBottomBorderSidePresent ? 1 : 0)
                    };
                    #endregion

                    this.rootBorder.Children.Add(borderOuter);
                    this.rootBorder.Children.Add(borderInner);
                    break;

                default:
                    // Dashed and dotted styles use a Rectangle with a dash array, and a Rectangle
                    // always strokes all four sides. Sides that are absent are therefore painted
                    // over afterwards with white strips.
                    Rectangle rect = new Rectangle
                    {
                        Width = 80,
                        Height = 80,
                        Stroke = new SolidColorBrush(this.border.Color),
                        StrokeThickness = this.border.Size,
                        RenderTransform = new TranslateTransform() { X = 20, Y = 20 },
                        StrokeDashArray = ElledorBorderHelper.GetBorderStyle(this.border.Style)
                    };
                    this.rootBorder.Children.Add(rect);

                    if (!this.border.IsLeftBorderSidePresent)
                    {
                        this.rootBorder.Children.Add(new Rectangle
                        {
                            Width = 1,
                            Height = 80,
                            Fill = Brushes.White,
                            RenderTransform = new TranslateTransform() { X = 20, Y = 20 }
                        });
                    }

                    if (!this.border.IsTopBorderSidePresent)
                    {
                        this.rootBorder.Children.Add(new Rectangle
                        {
                            Width = 80,
                            Height = 1,
                            Fill = Brushes.White,
                            RenderTransform = new TranslateTransform() { X = 20, Y = 20 }
                        });
                    }

                    // The right strip is placed at X 99, which is 20 + 80 - 1, so it covers the
                    // last pixel column of the rectangle. The bottom strip uses the same
                    // arithmetic on Y.
                    if (!this.border.IsRightBorderSidePresent)
                    {
                        this.rootBorder.Children.Add(new Rectangle
                        {
                            Width = 1,
                            Height = 80,
                            Fill = Brushes.White,
                            RenderTransform = new TranslateTransform() { X = 99, Y = 20 }
                        });
                    }

                    if (!this.border.IsBottomBorderSidePresent)
                    {
                        this.rootBorder.Children.Add(new Rectangle
                        {
                            Width = 80,
                            Height = 1,
                            Fill = Brushes.White,
                            RenderTransform = new TranslateTransform() { X = 20, Y = 99 }
                        });
                    }      
                    break;
            }

            #endregion
        }
        
        /// <summary>
        /// Keeps the All and None toggles consistent with the four side toggles. All is on only
        /// when all four sides are on, and None is on only when all four are off; a mixed selection
        /// turns both off.
        /// </summary>
        private void CheckSides()
        {
            #region All
            if (this.buttonLeft.IsChecked == true &&
                this.buttonTop.IsChecked == true &&
                this.buttonRight.IsChecked == true &&
                this.buttonBottom.IsChecked == true)
            {
                this.buttonAll.IsChecked = true;
            }
            else
            {
                this.buttonAll.IsChecked = false;
            }
            #endregion

            #region None
            if (this.buttonLeft.IsChecked == false &&
                this.buttonTop.IsChecked == false &&
                this.buttonRight.IsChecked == false &&
                this.buttonBottom.IsChecked == false)
            {
                this.buttonNone.IsChecked = true;
            }
            else
            {
                this.buttonNone.IsChecked = false;
            }
            #endregion
        }

        /// <summary>
        /// Turns the toggle states into a side flags value. All and None take priority and return
        /// early, so CheckSides must run first to bring those two toggles up to date.
        /// </summary>
        private void SetBorderSide()
        {
            #region All
            if (this.buttonAll.IsChecked == true)
            {
                this.border.Side = ElledorBorderSides.All;
                return;
            }
            #endregion

            #region None
            if (this.buttonNone.IsChecked == true)
            {
                this.border.Side = ElledorBorderSides.None;
                return;
            }
            #endregion

            #region Custom
            // The value starts empty and gains one flag per checked side. For example, Left and
            // Bottom checked give Left | Bottom.
            ElledorBorderSides borderSide = ElledorBorderSides.None;
            if (this.buttonLeft.IsChecked == true) borderSide |= ElledorBorderSides.Left;
            if (this.buttonTop.IsChecked == true) borderSide |= ElledorBorderSides.Top;
            if (this.buttonRight.IsChecked == true) borderSide |= ElledorBorderSides.Right;
            if (this.buttonBottom.IsChecked == true) borderSide |= ElledorBorderSides.Bottom;

            this.border.Side = borderSide;
            #endregion
        }
        #endregion

        #region Handlers

        protected override async void HelpButtonClick(object sender, RoutedEventArgs e)
        {
            // Opens the help page about simple borders.
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_appearance_borders_simple_borders.htm");
        }

        /// <summary>
        /// When the click turns All off, the side toggles and the border are left as they were;
        /// only turning All on changes anything.
        /// </summary>
        private void ButtonAllClick(object sender, RoutedEventArgs e)
        {
            if (this.buttonAll.IsChecked == false) return;

            this.buttonLeft.IsChecked = true;
            this.buttonTop.IsChecked = true;
            this.buttonRight.IsChecked = true;
            this.buttonBottom.IsChecked = true;
            this.buttonNone.IsChecked = false;

            this.border.Side = ElledorBorderSides.All;

            this.UpdateBorder();
        }

        /// <summary>
        /// Shared by the four side toggles. For example, if Left, Top and Right are on and Bottom
        /// is just switched off, CheckSides clears All and None, and SetBorderSide then stores Left
        /// | Top | Right.
        /// </summary>
        private void ButtonLTRBClick(object sender, RoutedEventArgs e)
        {
            this.CheckSides();
            this.SetBorderSide();

            this.UpdateBorder();
        }

        /// <summary>
        /// None is forced back on even when the click has just unchecked it, so this toggle cannot
        /// be turned off by clicking it again. The sides change only when another toggle is
        /// clicked.
        /// </summary>
        private void ButtonNoneClick(object sender, RoutedEventArgs e)
        {
            this.buttonNone.IsChecked = true;
            this.buttonLeft.IsChecked = false;
            this.buttonTop.IsChecked = false;
            this.buttonRight.IsChecked = false;
            this.buttonBottom.IsChecked = false;
            this.buttonAll.IsChecked = false;

            this.border.Side = ElledorBorderSides.None;

            this.UpdateBorder();
        }

        /// <summary>
        /// The cast relies on the list order built in Localize matching the numeric order of
        /// ElledorPenStyle.
        /// </summary>
        private void ListBoxPenStylesSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.border.Style = (ElledorPenStyle)this.listBoxPenStyles.SelectedIndex;
            this.UpdateBorder();
        }

        private void ColorPickerColorSelectedColorChanged(object sender, Windows.UI.Color color)
        {
            this.border.Color = color;
            this.UpdateBorder();
        }

        private void ComboBoxSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Combo index 0..4 maps to sizes 1..5, which is the inverse of the mapping in Init.
            this.border.Size = this.comboBoxSize.SelectedIndex + 1;
            this.UpdateBorder();
        }

        /// <summary>
        /// Only the flag is stored and no redraw follows, because the preview does not show the
        /// topmost setting.
        /// </summary>
        private void CheckBoxTopmostCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            this.border.Topmost = this.checkBoxTopmost.IsChecked == true;
        }

        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // Only the result is set here. The border already holds the edits, because every
            // handler applied its change as it happened.
            this.DialogResult = true;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            // Closes without setting a result. Edits already written into the border field are not
            // rolled back here.
            this.Close();
        }
        #endregion

        /// <summary>
        /// The caller's border is stored before the controls are filled from it and the preview is
        /// drawn.
        /// </summary>
        public ElledorBorderEditorWindow(ElledorBorder border)
        {
            this.InitializeComponent();

            // In the designer, the method stops before any code that reads the border field runs.
            if (DesignMode.DesignModeEnabled) return;

            this.HasHelpButton = true;
            this.border = border;

            this.Localize();
            this.Init();

            this.UpdateBorder();

            // Subscribing after Init means that the IsChecked value Init sets does not route back
            // into the handler.
            this.checkBoxTopmost.Checked += this.CheckBoxTopmostCheckedUnchecked;
            this.checkBoxTopmost.Unchecked += this.CheckBoxTopmostCheckedUnchecked;
        }
    }
}
