/*
 * Lays a text out one character per cell in a grid of bordered cells and adds the grid as a Canvas
 * to the given panel. The cell size and spacing come from the component's page units, and the
 * rectangle limits how many columns and rows fit. The text is split at newlines and word-wrapped
 * to the column count when WordWrap is on. Each line is then padded for alignment, mirrored for
 * right-to-left, and drawn cell by cell as Border elements, each holding a TextBlock.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.Visuals.Helpers
{
    internal static class ElledorTextInCellsHelper
    {
        /// <summary>
        /// Returns the string without trailing whitespace, the same instance if nothing was
        /// trimmed, or an empty string if it was all whitespace.
        /// </summary>
        private static string TrimEndWhiteSpace(string inputString)
        {
            string outputString = string.Empty;

            int endPosition = inputString.Length;
            while ((endPosition > 0) && char.IsWhiteSpace(inputString[endPosition - 1]))
            {
                endPosition--;
            }

            if (endPosition == inputString.Length)
            {
                outputString = inputString;
            }
            else {
                if (endPosition > 0)
                    outputString = inputString.Substring(0, endPosition);
            }

            return outputString;
        }

        /// <summary>
        /// Rows are laid out top to bottom and columns left to right, and every cell is drawn even
        /// when it has no character, so the full grid of boxes appears.
        /// </summary>
        public static void DrawTextInCells(ElledorTextInCells textInCells, RectangleD rect, Panel visual)
        {
            double halfBorderSize = textInCells.Border.Size / 2;
            var unit = textInCells.Page.Unit;
            double horSpacing = unit.ConvertToHInches(textInCells.HorSpacing);
            double vertSpacing = unit.ConvertToHInches(textInCells.VertSpacing);
            double cellWidth = unit.ConvertToHInches(textInCells.CellWidth);
            double cellHeight = unit.ConvertToHInches(textInCells.CellHeight);
            string text = textInCells.GetTextForPaint();

            // A zero size means automatic: the cell becomes 1.5 times the font height.
            if (textInCells.CellWidth == 0)
                cellWidth = ElledorFontHelper.GetFontHeight(textInCells.Font) * 1.5;

            if (textInCells.CellHeight == 0)
                cellHeight = ElledorFontHelper.GetFontHeight(textInCells.Font) * 1.5;

            var canvas = new Canvas();

            // At least one column and one row always exist. For example, with half border 0.5,
            // cell width 20, spacing 0 and rect.Right 65, tempX goes 20.5, 40.5, 60.5, then stops
            // because 80.5 is not below 65, giving 3 columns.
            Windows.Foundation.Size cellCount = new Windows.Foundation.Size(1, 1);
            double tempX = halfBorderSize + cellWidth;
            while ((tempX + horSpacing + cellWidth) < rect.Right)
            {
                tempX += horSpacing + cellWidth;
                cellCount.Width++;
            }

            double tempY = halfBorderSize + cellHeight;
            while ((tempY + vertSpacing + cellHeight) < rect.Bottom)
            {
                tempY += vertSpacing + cellHeight;
                cellCount.Height++;
            }

            // Without word wrap only the first line is ever drawn.
            if (!textInCells.WordWrap)
                cellCount.Height = 1;

            var lines = new List<string>();
            var currentLine = string.Empty;
            if (text == null)
                text = string.Empty;
            // Control characters are dropped, except '\n', which ends a line, so a '\r' before it
            // disappears.
            foreach (var item in text)
            {
                if (char.IsControl(item))
                {
                    if (item == '\n')
                    {
                        lines.Add(TrimEndWhiteSpace(currentLine));
                        currentLine = string.Empty;
                    }
                }
                else {
                    currentLine += item;
                }
            }
            // A trailing '\n' does not add an empty last line, but empty text still yields one
            // empty line, so row 0 can always be read.
            if (currentLine != string.Empty)
                lines.Add(TrimEndWhiteSpace(currentLine));

            if (lines.Count == 0)
                lines.Add(currentLine);

            #region WordWrap
            if (textInCells.WordWrap)
            {
                // Lines.Count grows as the remainders are inserted, so each inserted remainder is
                // wrapped again on a later pass until it fits.
                for (int indexLine = 0; indexLine < lines.Count; indexLine++)
                {
                    string textStr = lines[indexLine];

                    if (textStr.Length <= cellCount.Width)
                        continue;

                    // resTextStr[i] counts whitespace characters from the first non-space
                    // character up to i, and leading spaces count 0. It is used to tell whether a
                    // break point falls inside a word.
                    var resTextStr = new int[textStr.Length];

                    int countWS = 0;
                    int indexWS = 0;

                    while ((indexWS < textStr.Length) && char.IsWhiteSpace(textStr[indexWS]))
                    {
                        resTextStr[indexWS] = countWS;
                        indexWS++;
                    }
                    for (int index = indexWS; index < textStr.Length; index++)
                    {
                        if (char.IsWhiteSpace(textStr[index]))
                            countWS++;
                        resTextStr[index] = countWS;
                    }

                    // The break is first placed after the last column: indexRightMove starts the
                    // next line and indexRightMove2 ends this one.
                    var indexRightMove = ((int)cellCount.Width);
                    var indexRightMove2 = indexRightMove - 1;

                    // A count of zero means there is no inner space before the break, so a single
                    // long word is cut hard at the column count.
                    if (resTextStr[indexRightMove] > 0)
                    {
                        // The counts differ only when the character at the break is whitespace, so
                        // the break is moved forward past it and the next line starts on a word.
                        if (resTextStr[indexRightMove] != resTextStr[indexRightMove2])
                        {
                            while (char.IsWhiteSpace(textStr[indexRightMove])) indexRightMove++;
                        }
                        else {
                            while (!char.IsWhiteSpace(textStr[indexRightMove])) indexRightMove--;
                            // Otherwise the break is inside a word. For "ab cdef" with 4 columns,
                            // the scan goes back from 'e' to the space at 2, the next line starts
                            // at 3 ("cdef"), and this line ends at 1 ("ab").
                            indexRightMove2 = indexRightMove++;
                            while (char.IsWhiteSpace(textStr[indexRightMove2])) indexRightMove2--;
                        }
                    }
                    lines[indexLine] = textStr.Substring(0, indexRightMove2 + 1);
                    lines.Insert(indexLine + 1, textStr.Substring(indexRightMove, textStr.Length - indexRightMove));
                }
            }
            #endregion

            // Each drawn side of the cell border is one unit thick. Border.IsDefault is passed to
            // GetPaintRectangle to pick how the cell rectangle is adjusted.
            bool smallBorder = textInCells.Border.IsDefault;
            var Brush = new SolidColorBrush(textInCells.Border.Color);
            var border = textInCells.Border;
            var brush = textInCells.Brush.ToWinRTBrush();
            var borderThickness = new Windows.UI.Xaml.Thickness(border.IsLeftBorderSidePresent ? 1 : 0, border.IsTopBorderSidePresent ? 1 : 0,
                border.IsRightBorderSidePresent ? 1 : 0, border.IsBottomBorderSidePresent ? 1 : 0);
            var textBrush = textInCells.TextBrush.ToWinRTBrush();
            var font = textInCells.Font;
            var fontFamily = new FontFamily(font.Name);

            tempY = halfBorderSize;
            var paintRect = RectangleD.Empty;
            for (int indexY = 0; indexY < cellCount.Height; indexY++)
            {
                string lineStr = indexY < lines.Count ? lines[indexY] : string.Empty;

                // Alignment pads with leading spaces. With 5 columns and "ab", Center gives
                // (5-2)/2 = 1 space and Right gives 3. A line longer than the grid gets a negative
                // offset and stays unpadded.
                int textOffset = 0;
                if (textInCells.HorAlignment == ElledorTextHorAlignment.Center)
                {
                    textOffset = (int)((cellCount.Width - lineStr.Length) / 2);
                }
                else if (textInCells.HorAlignment == ElledorTextHorAlignment.Right)
                {
                    textOffset = (int)(cellCount.Width - lineStr.Length);
                }

                if (textOffset > 0)
                    lineStr = new string(' ', textOffset) + lineStr;

                tempX = halfBorderSize;
                for (int indexX = 0; indexX < cellCount.Width; indexX++)
                {
                    paintRect = ElledorRoundHelper.GetPaintRectangle(new RectangleD(tempX, tempY, cellWidth, cellHeight), smallBorder);
                    // Each cell after the first starts one unit to the left, so with zero spacing
                    // its one-unit left border overlaps the right border of the cell before it.
                    if (indexX != 0)
                        paintRect.X -= 1;

                    // The rest of this row is skipped, but later rows are still drawn.
                    if (paintRect.Right > rect.Width)
                    {
                        //geometry has come to the right border
                        break;
                    }

                    var cell = new Border
                    {
                        Background = brush,
                        Width = paintRect.Width,
                        Height = paintRect.Height,
                        Margin = new Thickness(paintRect.X, paintRect.Y, 0, 0),
                        BorderBrush = Brush,
                        BorderThickness = borderThickness
                    };

                    // Right-to-left mirrors the columns. With 5 columns and "ab", columns 0 to 2
                    // stay empty, column 3 shows 'b' and column 4 shows 'a'.
                    int charIndex = textInCells.RightToLeft ? (int)cellCount.Width - indexX - 1 : indexX;
                    if (charIndex < lineStr.Length)
                    {
                        //draw char
                        var symb = new string(lineStr[charIndex], 1);
                        // The character is centred in the cell at 1.35 times the font size.
                        var textBlock = new TextBlock
                        {
                            Foreground = textBrush,
                            FontSize = font.Size * 1.35,
                            FontFamily = fontFamily,
                            VerticalAlignment = VerticalAlignment.Center,
                            HorizontalAlignment = HorizontalAlignment.Center,
                        };
                        if (font.Italic)
                            textBlock.FontStyle = FontStyle.Italic;
                        if (font.Bold)
                            textBlock.FontWeight = FontWeights.Bold;

                        if (textInCells.Font.Underline)
                        {
                            Stimulsoft.Base.RT.Extensions.Extensions.AddUnderline(textBlock.Inlines, symb);
                        }
                        else {
                            Stimulsoft.Base.RT.Extensions.Extensions.Add(textBlock.Inlines, symb);
                        }
                        cell.Child = textBlock;
                    }
                    canvas.Children.Add(cell);
                    // The next cell is placed from where this one was actually painted, not from
                    // the grid origin.
                    tempX = paintRect.Right + horSpacing;
                }

                // The row step uses the height of the last painted cell plus the vertical spacing.
                tempY += paintRect.Height + vertSpacing;
            }
            visual.Children.Add(canvas);
        }
    }
}
