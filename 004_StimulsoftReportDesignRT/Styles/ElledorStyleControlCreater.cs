#region Using

#region Using Stimulsoft
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report;
#endregion

#region Using .NET
using System;

#region Using .NET Core
#if CoreRT
using Stimulsoft.System.Windows.Controls;
using Stimulsoft.System.Windows.Controls.Primitives;
using Stimulsoft.System.Windows.Media;
using Stimulsoft.System.Windows.Shapes;
using Stimulsoft.System.Windows.Media.Imaging;
using Stimulsoft.System.Windows;
using Stimulsoft.System.Windows.Documents;
#else
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Documents;
#endif
#endregion

#endregion

#endregion

namespace Stimulsoft.Report.Design.RT.Styles
{
    internal static class ElledorStyleControlCreater
    {
        #region Methods
        public static Grid GetControl(ElledorBaseStyle baseStyle, bool bigContent = true)
        {
            if (bigContent)
                return GetControl(baseStyle, 4);
            else
                return GetControl(baseStyle, null);
        }

        public static Grid GetControl(ElledorBaseStyle baseStyle, double? margins)
        {
            Grid stylePreview = new Grid
            {
                IsHitTestVisible = false,
                Tag = baseStyle
            };

            DoubleCollection borderStyle = new DoubleCollection();
            borderStyle.Add(4);
            borderStyle.Add(4);

            #region ElledorStyle
            if (baseStyle as ElledorStyle != null)
            {
                var style = baseStyle as ElledorStyle;

                var stylePreview1 = new Rectangle
                {
                    Fill = Brushes.White
                };

                var stylePreview2 = new Rectangle
                {
                    Fill = Brushes.White,
                    Margin = new Thickness(2),
                    Visibility = Visibility.Collapsed
                };

                var panel = new StackPanel
                {
                    Margin = new Thickness(4, -1, 0, 0),
                    Orientation = Orientation.Horizontal,
                    VerticalAlignment = VerticalAlignment.Center,
                    MinWidth = 150
                };

                var image = new Image
                {
                    Source = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/StyleDesigner/Style.png", UriKind.RelativeOrAbsolute)),
                    Stretch = Stretch.None
                };

                var text = new TextBlock
                {
                    Foreground = Brushes.Black,
                    VerticalAlignment = VerticalAlignment.Center,
                    TextAlignment = TextAlignment.Left,
                    Margin = new Thickness(2, 0, 2, 0)
                };

                panel.Children.Add(image);
                panel.Children.Add(text);

                stylePreview.Children.Add(stylePreview1);
                stylePreview.Children.Add(stylePreview2);
                stylePreview.Children.Add(panel);

                if (margins != null)
                    panel.Margin = new Thickness((double)margins);

                text.Text = style.Name;

                #region Update appearence
                if (style.AllowUseBrush)
                    stylePreview1.Fill = style.Brush.ToWinRTBrush();

                if (style.AllowUseTextBrush)
                    text.Foreground = style.TextBrush.ToWinRTBrush();

                if (style.AllowUseHorAlignment)
                {
                    switch (style.HorAlignment)
                    {
                        case ElledorTextHorAlignment.Left:
                            text.TextAlignment = TextAlignment.Left;
                            break;

                        case ElledorTextHorAlignment.Center:
                            text.TextAlignment = TextAlignment.Center;
                            break;

                        case ElledorTextHorAlignment.Right:
                            text.TextAlignment = TextAlignment.Right;
                            break;

                        default:
                            text.TextAlignment = TextAlignment.Justify;
                            break;
                    }
                }

                if (style.AllowUseVertAlignment)
                {
                    switch (style.VertAlignment)
                    {
                        case ElledorVertAlignment.Top:
                            panel.VerticalAlignment = VerticalAlignment.Top;
                            break;

                        case ElledorVertAlignment.Center:
                            panel.VerticalAlignment = VerticalAlignment.Center;
                            break;

                        case ElledorVertAlignment.Bottom:
                            panel.VerticalAlignment = VerticalAlignment.Bottom;
                            break;
                    }
                }

                if (style.AllowUseFont)
                {
                    text.FontFamily = new FontFamily(style.Font.FontFamily.Name);
                    text.FontSize = style.Font.Size * 4 / 3;
                    text.FontStyle = style.Font.Italic ? FontStyle.Italic : FontStyle.Normal;
                    text.FontWeight = style.Font.Bold ? FontWeights.Bold : FontWeights.Normal;
                }

                if (style.AllowUseBorderFormatting)
                {
                    if (style.Border.Side != ElledorBorderSides.None)
                    {
                        stylePreview1.Stroke = new SolidColorBrush(style.Border.Color);
                        stylePreview1.StrokeThickness = style.Border.Size;
                        stylePreview1.StrokeDashArray = borderStyle;
                    }
                    else
                    {
                        stylePreview1.Stroke = Brushes.Gray;
                        stylePreview1.StrokeThickness = 1;
                        stylePreview1.StrokeDashArray = borderStyle;
                    }
                }

                if (style.AllowUseBorderSides && (style.Border.Side != ElledorBorderSides.None))
                {
                    switch (style.Border.Style)
                    {
                        case ElledorPenStyle.Dash:
                        case ElledorPenStyle.DashDot:
                        case ElledorPenStyle.DashDotDot:
                        case ElledorPenStyle.Dot:
                            stylePreview1.StrokeDashArray = borderStyle;
                            break;

                        case ElledorPenStyle.Double:
                            stylePreview1.StrokeDashArray = borderStyle;

                            stylePreview2.Visibility = Visibility.Visible;
                            stylePreview2.StrokeDashArray = borderStyle;
                            stylePreview2.Stroke = new SolidColorBrush(style.Border.Color);
                            stylePreview2.StrokeThickness = 1;
                            break;

                        case ElledorPenStyle.Solid:
                            stylePreview1.StrokeDashArray = borderStyle;
                            break;

                        case ElledorPenStyle.None:
                            stylePreview1.Stroke = Brushes.Gray;
                            stylePreview1.StrokeDashArray = borderStyle;
                            break;
                    }
                }
                #endregion
            }
            #endregion

            #region ElledorCrossTabStyle
            if (baseStyle as ElledorCrossTabStyle != null)
            {
                var style = baseStyle as ElledorCrossTabStyle;

                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition());

                var stylePreview1 = new Rectangle();
                var stylePreview2 = new Rectangle();
                grid.Children.Add(stylePreview1);
                grid.Children.AddToGrid(stylePreview2, 1, 0);

                var panel = new StackPanel
                {
                    MinWidth = 120,
                    Margin = new Thickness(4, -1, 0, 0),
                    Orientation = Orientation.Horizontal,
                    VerticalAlignment = VerticalAlignment.Center
                };

                var image = new Image
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    Source = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/StyleDesigner/StyleCrossTab.png", UriKind.RelativeOrAbsolute)),
                    Width = 16,
                    Height = 16,
                    Stretch = Stretch.None
                };
                var text = new TextBlock
                {
                    Foreground = Brushes.Black,
                    VerticalAlignment = VerticalAlignment.Center,
                    TextAlignment = TextAlignment.Center,
                    Margin = new Thickness(2, 0, 2, 0)
                };

                panel.Children.Add(image);
                panel.Children.Add(text);

                var border1 = new Rectangle();

                stylePreview.Children.Add(grid);
                stylePreview.Children.Add(panel);
                stylePreview.Children.Add(border1);

                if (margins != null)
                    panel.Margin = new Thickness((double)margins);

                border1.Stroke = Brushes.Gray;
                border1.StrokeDashArray = borderStyle;

                stylePreview1.Fill = new SolidColorBrush(ElledorColorHelper.Light(style.Color, 50));
                stylePreview2.Fill = new SolidColorBrush(style.Color);

                text.Text = style.Name;
            }
            #endregion

            #region ElledorChartStyle
            if (baseStyle as ElledorChartStyle != null)
            {
                var style = baseStyle as ElledorChartStyle;

                var rect = new Rectangle
                {
                    Fill = Brushes.White,
                    Margin = new Thickness(-1)
                };

                var panel = new StackPanel
                {
                    MinWidth = 120,
                    Orientation = Orientation.Horizontal,
                    Margin = new Thickness(4, -1, 0, 0),
                    VerticalAlignment = VerticalAlignment.Center
                };

                var image = new Image
                {
                    Source = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/StyleDesigner/StyleChart.png", UriKind.RelativeOrAbsolute)),
                    Width = 16,
                    Height = 16,
                    Stretch = Stretch.None
                };

                var subPanel = new Grid
                {
                    VerticalAlignment = VerticalAlignment.Center
                };

                var chartGrid = new Grid
                {
                    VerticalAlignment = VerticalAlignment.Stretch
                };

                var text = new TextBlock()
                {
                    Foreground = Brushes.Black,
                    VerticalAlignment = VerticalAlignment.Center,
                    TextAlignment = TextAlignment.Left,
                    Margin = new Thickness(2, 0, 2, 0)
                };

                subPanel.Children.Add(chartGrid);
                subPanel.Children.Add(text);

                panel.Children.Add(image);
                panel.Children.Add(subPanel);

                stylePreview.Children.Add(rect);
                stylePreview.Children.Add(panel);

                if (margins != null)
                    panel.Margin = new Thickness((double)margins);

                rect.Stroke = Brushes.Gray;
                rect.StrokeDashArray = borderStyle;

                text.Text = style.Name;

                #region Update appearence
                var styleColors = style.StyleColors;
                for (int index = 0; index < styleColors.Length; index++)
                {
                    var styleColor = styleColors[index];

                    chartGrid.ColumnDefinitions.Add(new ColumnDefinition());

                    var styleColorElement = new Border
                    {
                        Background = new SolidColorBrush(styleColor)
                    };

                    styleColorElement.SetValue(Grid.ColumnProperty, index);
                    chartGrid.Children.Add(styleColorElement);
                }

                text.Foreground = new SolidColorBrush(style.BasicStyleColor);
                #endregion
            }
            #endregion

            #region ElledorDialogStyle
            if (baseStyle as ElledorDialogStyle != null)
            {
                var style = baseStyle as ElledorDialogStyle;

                var rect = new Rectangle
                {
                    Fill = Brushes.White,
                    Margin = new Thickness(-1)
                };

                var panel = new StackPanel
                {
                    MinWidth = 120,
                    Orientation = Orientation.Horizontal,
                    Margin = new Thickness(4, -1, 0, 0),
                    VerticalAlignment = VerticalAlignment.Center
                };

                var image = new Image
                {
                    Source = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/StyleDesigner/StyleDialog.png", UriKind.RelativeOrAbsolute)),
                    Width = 16,
                    Height = 16,
                    Stretch = Stretch.None
                };

                var text = new TextBlock
                {
                    Foreground = Brushes.Black,
                    VerticalAlignment = VerticalAlignment.Center,
                    TextAlignment = TextAlignment.Left,
                    Margin = new Thickness(2, 0, 2, 0)
                };

                panel.Children.Add(image);
                panel.Children.Add(text);

                stylePreview.Children.Add(rect);
                stylePreview.Children.Add(panel);

                if (margins != null)
                    panel.Margin = new Thickness((double)margins);

                rect.Stroke = Brushes.Gray;
                rect.StrokeDashArray = borderStyle;

                text.Text = style.Name;

                #region Update appearence
                rect.Fill = new SolidColorBrush(style.BackColor);
                text.Foreground = new SolidColorBrush(style.ForeColor);
                #endregion
            }
            #endregion


            return stylePreview;
        }
        #endregion
    }
}
