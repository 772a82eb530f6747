/*
 * Extension methods that adapt a Windows Runtime XAML app to calls it lacks: string splitting and
 * culture-specific comparisons, colour and brush conversion, shortcuts for filling XAML geometry,
 * transform, text, grid and style collections, and reflection lookups that walk a type's
 * base-class chain. Most members are independent one-line wrappers. The shared state is the two
 * name-based comparers, which GetProperties and GetFields use to merge members across the
 * hierarchy. Brush conversion branches on the runtime type of an ElledorBrush and builds a
 * matching WinRT SolidColorBrush or LinearGradientBrush.
 */
using System;
using System.Linq;
using System.Reflection;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Documents;
using Windows.UI.Text;
using Stimulsoft.Base.Drawing;
using System.Text;
using Windows.Storage.Streams;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using Windows.UI.Xaml.Controls;
using Windows.Foundation;

namespace Stimulsoft.Base.RT.Extensions
{
    public static class Extensions
    {
        #region StringExtensions
        
        /// <summary>
        /// Shared comparer instances, used by GetProperties and GetFields so that Union keeps only
        /// one member per name.
        /// </summary>
        static readonly PropertyInfoComparer PropComparer = new PropertyInfoComparer();
        static readonly FieldInfoComparer FieldComparer = new FieldInfoComparer();

        /// <summary>
        /// Treats two properties as equal when their names match, whatever their declaring type or
        /// signature. So a derived property and the base property it hides count as one.
        /// </summary>
        sealed class PropertyInfoComparer : IEqualityComparer<PropertyInfo>
        {
            public bool Equals(PropertyInfo x, PropertyInfo y)
            {
                return string.Equals(x.Name, y.Name);
            }

            /// <summary>
            /// A null name hashes to 0, so the hash agrees with Equals, which also treats two null
            /// names as equal.
            /// </summary>
            public int GetHashCode(PropertyInfo pi)
            {
                return (pi.Name == null) ? 0 : pi.Name.GetHashCode();
            }
        }

        /// <summary>
        /// The field counterpart of PropertyInfoComparer, matching on Name alone.
        /// </summary>
        sealed class FieldInfoComparer : IEqualityComparer<FieldInfo>
        {
            public bool Equals(FieldInfo x, FieldInfo y)
            {
                return string.Equals(x.Name, y.Name);
            }

            public int GetHashCode(FieldInfo pi)
            {
                return (pi.Name == null) ? 0 : pi.Name.GetHashCode();
            }
        }

        /// <summary>
        /// Cuts a string into consecutive chunks of size characters, with the last chunk holding
        /// what is left over. A null or empty string gives an empty array. Size is expected to be
        /// positive.
        /// </summary>
        public static string[] SplitBy(this string str, int size)
        {
            if (string.IsNullOrEmpty(str)) 
                return new string[0];

            // Ceiling division gives the chunk count: for "abcdefg" with size 3, (7 + 3 - 1) / 3 =
            // 3, producing "abc", "def" and "g".
            int len = (str.Length + size - 1) / size;
            string[] arr = new string[len];
            int j = 0;
            for (int i = 0; i < len; i++)
            {
                // Math.Min trims the final chunk so Substring never reads past the end; in the
                // example j = 6 gives length Math.Min(3, 1) = 1.
                arr[i] = str.Substring(j, Math.Min(size, str.Length - j));
                j += size;
            }
            return arr;
        }
        #endregion

        #region GradientStopCollectionExtensions
        /// <summary>
        /// Helper for easer adding of GradientStops in Windows 8
        /// </summary>
        public static void Add(this GradientStopCollection gradStop, Windows.UI.Color color, double offset)
        {
            gradStop.Add(new GradientStop
                {
                    Color = color,
                    Offset = offset
                });
        }
        #endregion

        #region ColorExtensions
        /// <summary>
        /// Builds an HTML-style #RRGGBB string and ignores alpha, so R=255, G=128, B=0 gives
        /// "#FF8000" at any opacity.
        /// </summary>
        public static string ToHtml(this Windows.UI.Color color)
        {
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        /// <summary>
        /// Packs the four channels into one 32-bit value with alpha in the top byte: A=255, R=1,
        /// G=2, B=3 gives 0xFF010203.
        /// </summary>
        public static uint ToArgb(this Windows.UI.Color color)
        {
            return ((uint)color.A << 24) | ((uint)color.R << 16) | ((uint)color.G << 8) | (color.B);
        }
        #endregion

        #region BoolExtensions
        public static Visibility ToVisibility(this Boolean value)
        {
            return value ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion

        #region StBrushExtensions
        /// <summary>
        /// Converts an ElledorBrush to a fully opaque WinRT brush. The empty brush becomes solid
        /// white. Any brush type not handled here, or a null brush, gives null.
        /// </summary>
        public static Brush ToWinRTBrushWithoutTransparency(this ElledorBrush brush)
        {
            if (brush is ElledorEmptyBrush)
            {
                return new SolidColorBrush(Windows.UI.Colors.White);
            }
            var solidBrush = brush as ElledorSolidBrush;

            if (solidBrush != null)
            {
                // Windows.UI.Color is a struct, so setting A on this local copy leaves the source
                // brush's colour untouched.
                Windows.UI.Color color = solidBrush.Color;

                color.A = 255;
                return new SolidColorBrush(color);
            }
            var gradientBrush = brush as ElledorGradientBrush;

            if (gradientBrush != null)
            {
                GradientStopCollection gsc = new GradientStopCollection();
                Windows.UI.Color startColor = gradientBrush.StartColor;
                Windows.UI.Color endColor = gradientBrush.EndColor;

                startColor.A = 255;
                endColor.A = 255;
                GradientStop start = new GradientStop
                {
                    Color = startColor,
                    Offset = 0
                };
                GradientStop end = new GradientStop
                {
                    Color = endColor,
                    Offset = 1
                };

                gsc.Add(start);
                gsc.Add(end);

                // The second argument of this LinearGradientBrush constructor is the gradient
                // angle in degrees.
                return new LinearGradientBrush(gsc, gradientBrush.Angle);
            }
            // A glare brush is drawn as a three-stop gradient: start colour at both ends and the
            // end colour at Focus. This gives a band that peaks at Focus, so Focus 0.5 puts the
            // highlight in the middle.
            var glareBrush = brush as ElledorGlareBrush;
            if (glareBrush != null)
            {
                GradientStopCollection gsc = new GradientStopCollection();
                Windows.UI.Color startColor = glareBrush.StartColor;
                Windows.UI.Color endColor = glareBrush.EndColor;

                startColor.A = 255;
                endColor.A = 255;
                GradientStop start = new GradientStop
                {
                    Color = startColor,
                    Offset = 0
                };
                GradientStop end = new GradientStop
                {
                    Color = endColor,
                    Offset = glareBrush.Focus
                };
                GradientStop finish = new GradientStop
                {
                    Color = startColor,
                    Offset = 1
                };

                gsc.Add(start);
                gsc.Add(end);
                gsc.Add(finish);

                return new LinearGradientBrush(gsc, glareBrush.Angle);
            }
            return null;
        }

        /// <summary>
        /// Same mapping as ToWinRTBrushWithoutTransparency, but it keeps each colour's own alpha.
        /// An empty brush becomes a SolidColorBrush with no colour set, not white.
        /// </summary>
        public static Brush ToWinRTBrush(this ElledorBrush brush)
        {
            if (brush is ElledorEmptyBrush)
            {
                return new SolidColorBrush();
            }
            var solidBrush = brush as ElledorSolidBrush;
            
            if (solidBrush != null)
            {
                return new SolidColorBrush(solidBrush.Color);
            }
            var gradientBrush = brush as ElledorGradientBrush;

            if (gradientBrush != null)
            {
                GradientStopCollection gsc = new GradientStopCollection();
                GradientStop start = new GradientStop
                {
                    Color = gradientBrush.StartColor,
                    Offset = 0
                };
                GradientStop end = new GradientStop
                {
                    Color = gradientBrush.EndColor,
                    Offset = 1
                };

                gsc.Add(start);
                gsc.Add(end);

                return new LinearGradientBrush(gsc, gradientBrush.Angle);
            }
            // The glare case repeats the start colour at offset 1 so the gradient returns to it
            // after peaking at Focus.
            var glareBrush = brush as ElledorGlareBrush;
            if(glareBrush != null)
            {
                GradientStopCollection gsc = new GradientStopCollection();
                GradientStop start = new GradientStop
                    {
                        Color = glareBrush.StartColor,
                        Offset = 0
                    };
                GradientStop end = new GradientStop
                {
                    Color = glareBrush.EndColor,
                    Offset = glareBrush.Focus
                };
                GradientStop finish = new GradientStop
                {
                    Color = glareBrush.StartColor,
                    Offset = 1
                };

                gsc.Add(start);
                gsc.Add(end);
                gsc.Add(finish);

                return new LinearGradientBrush(gsc, glareBrush.Angle);
            }
            return null;
        }
        #endregion

        #region PathSegmentCollectionExtensions
        /// <summary>
        /// Each Add*Segment helper appends one segment to a path figure. The segment draws from the
        /// figure's current end point to the point given.
        /// </summary>
        public static void AddLineSegment(this PathSegmentCollection pathColl, double x, double y)
        {
            LineSegment lineSegment = new LineSegment { Point = new Windows.Foundation.Point(x, y) };
            pathColl.Add(lineSegment);
        }

        public static void AddLineSegment(this PathSegmentCollection pathColl, Windows.Foundation.Point point)
        {
            LineSegment lineSegment = new LineSegment { Point = point };
            pathColl.Add(lineSegment);
        }

        /// <summary>
        /// Adds an axis-aligned rectangle given by its top-left corner and size to a geometry
        /// group.
        /// </summary>
        public static void AddRectangeGeometry(this GeometryCollection geomColl, double x, double y, double width, double height)
        {
            RectangleGeometry rectGeom = new RectangleGeometry
            {
                Rect = new Windows.Foundation.Rect(x, y, width, height),
            };

            geomColl.Add(rectGeom);
        }

        /// <summary>
        /// Width and height become the arc's radii (ArcSegment.Size), not a bounding box. The sweep
        /// and large-arc flags choose which of the possible arcs through the end point is drawn.
        /// </summary>
        public static void AddArcSegment(this PathSegmentCollection pathColl, double x, double y, double width, double height, double rotationAngle, bool isLargeArc, SweepDirection sweepDirection, bool isStroked)
        {
            ArcSegment arcSegment = new ArcSegment 
            { 
                Point = new Windows.Foundation.Point(x, y),
                Size = new Windows.Foundation.Size(width, height),
                RotationAngle = rotationAngle,
                IsLargeArc = isLargeArc,
                SweepDirection = sweepDirection
            };
            pathColl.Add(arcSegment);
        }

        /// <summary>
        /// p1 and p2 are the cubic curve's control points and p3 is its end point.
        /// </summary>
        public static void AddBezierSegment(this PathSegmentCollection pathColl, Windows.Foundation.Point p1, Windows.Foundation.Point p2, Windows.Foundation.Point p3)
        {
            BezierSegment bezierSegment = new BezierSegment { Point1 = p1, Point2 = p2, Point3 = p3 };
            pathColl.Add(bezierSegment);
        }

        public static void AddQuadraticBezierSegment(this PathSegmentCollection pathColl, Windows.Foundation.Point p1, Windows.Foundation.Point p2)
        {
            QuadraticBezierSegment quadBezierSegment = new QuadraticBezierSegment { Point1 = p1, Point2 = p2 };
            pathColl.Add(quadBezierSegment);
        }


        /// <summary>
        /// Adds a polyline holding just the one point (x, y), which draws as a single straight line
        /// from the current point.
        /// </summary>
        public static void AddPolyLineSegment(this PathSegmentCollection pathColl, double x, double y)
        {
            PolyLineSegment polyLineSegment = new PolyLineSegment()
                                                  {
                                                      Points = new PointCollection {new Windows.Foundation.Point(x, y)}
                                                  };    

            pathColl.Add(polyLineSegment);
        }


        #endregion

        #region TransformCollectionExtensions
        /// <summary>
        /// Transforms in a TransformCollection apply in the order added, so the order of calls to
        /// these helpers changes the result.
        /// </summary>
        public static void AddTranslateTransform(this TransformCollection coll, double x, double y)
        {
            var translate = new TranslateTransform
                                {
                                    X = x,
                                    Y = y
                                };
            coll.Add(translate);
        }

        /// <summary>
        /// Rotates by angle degrees about (centerX, centerY) rather than the origin.
        /// </summary>
        public static void AddRotateTransform(this TransformCollection coll, double angle, double centerX, double centerY)
        {
            var rotate =   new RotateTransform
                            {
                               Angle = angle,
                               CenterX = centerX,
                               CenterY = centerY
                            } ;
            coll.Add(rotate);

        }
        #endregion

        #region InlineCollectionExtensions
        public static void AddRun(this InlineCollection coll, string text)
        {
            Run run = new Run { Text = text };

            coll.Add(run);
        }

        /// <summary>
        /// Wraps the text in a Run inside an Underline, since Underline holds inlines rather than
        /// plain text.
        /// </summary>
        public static void AddUnderline(this InlineCollection coll, string text)
        {
            Run run = new Run { Text = text };
            Underline under = new Underline();

            under.Inlines.Add(run);
            coll.Add(under);
        }

        public static void AddBold(this InlineCollection coll, string text)
        {
            Run run = new Run { Text = text };
            Bold bold = new Bold();

            bold.Inlines.Add(run);
            coll.Add(bold);
        }
        #endregion

        #region ControlsExtensions

        /// <summary>
        /// Same as AddRun. It lets an InlineCollection accept plain strings directly, for example
        /// in collection initializers.
        /// </summary>
        public static void Add(this InlineCollection coll, string text)
        {
            Run run = new Run();

            run.Text = text;
            coll.Add(run);
        }
        #endregion

        #region StringExtensions
        /// <summary>
        /// Compares ordinally, character code by character code, not with invariant-culture rules,
        /// so letters differing only in case or accent do not match.
        /// </summary>
        public static bool StartsWithInvariantCulture(this string s1, string s2)
        {
            return s1.StartsWith(s2, StringComparison.Ordinal);
        }

        public static bool EndsWithInvariantCulture(this string s1, string s2)
        {
            return s1.EndsWith(s2, StringComparison.Ordinal);
        }

        /// <summary>
        /// Uses the invariant culture's CompareInfo with default options, so matching is
        /// case-sensitive but culture-aware, unlike the ordinal StartsWith/EndsWith helpers above.
        /// Gives -1 when s2 is not found.
        /// </summary>
        public static int IndexOfInvariantCulture(this string s1, string s2)
        {
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(s1, s2);
        }

        /// <summary>
        /// Searches from startIndex to the end of s1, again with invariant-culture rules.
        /// </summary>
        public static int IndexOfInvariantCulture(this string s1, string s2, int startIndex)
        {
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(s1, s2, startIndex, CompareOptions.None);
        }

        /// <summary>
        /// Changes case by invariant-culture rules, so the result does not depend on the user's
        /// locale.
        /// </summary>
        public static string ToLowerInvariantCulture(this string s1)
        {
            return CultureInfo.InvariantCulture.TextInfo.ToLower(s1);
        }

        public static string ToUpperInvariantCulture(this string s1)
        {
            return CultureInfo.InvariantCulture.TextInfo.ToUpper(s1);
        }

        /// <summary>
        /// Returns the same string unchanged and does not intern it. It keeps call sites that use
        /// Intern compiling.
        /// </summary>
        public static string Intern(this string s1)
        {
            return s1;
        }


        public static int LastIndexOfInvariantCulture(this string s1, string s2)
        {
            return CultureInfo.InvariantCulture.CompareInfo.LastIndexOf(s1, s2);
        }
        #endregion

        #region Type

        /// <summary>
        /// Looks for a property by exact, case-sensitive name on the type and then on each base
        /// class in turn. The nearest declaration wins. DeclaredProperties includes non-public and
        /// static members.
        /// </summary>
        public static PropertyInfo GetProperty(this Type type, string propertyName)
        {
            while (true)
            {
                var pi = type.GetTypeInfo().DeclaredProperties.Where(m => m.Name == propertyName).FirstOrDefault();
                if (pi != null) return pi;

                // The walk stops before System.Object, so members declared only on object are
                // never returned and the method gives null.
                type = type.GetTypeInfo().BaseType;
                if (type == typeof(object)) break;
            }
            return null;
        }


        public static FieldInfo GetField(this Type type, string fieldName)
        {
            while (true)
            {
                var fi = type.GetTypeInfo().DeclaredFields.Where(m => m.Name == fieldName).FirstOrDefault();
                if (fi != null) return fi;

                type = type.GetTypeInfo().BaseType;
                if (type == typeof(object)) break;
            }
            return null;
        }

        /// <summary>
        /// Matches on name alone and returns the first declared method with that name. With
        /// overloads, which one is returned depends on the order of DeclaredMethods.
        /// </summary>
        public static MethodInfo GetMethod(this Type type, string methodName)
        {
            while (true)
            {
                var mi = type.GetTypeInfo().DeclaredMethods.Where(m => m.Name == methodName).FirstOrDefault();
                if (mi != null) return mi;

                type = type.GetTypeInfo().BaseType;
                if (type == typeof(object)) break;
            }
            return null;
        }

        /// <summary>
        /// Callers pass Type objects, which are compared with the parameter types. A method matches
        /// when the counts are equal and each set of types contains the other.
        /// </summary>
        public static MethodInfo GetMethod(this Type type, string methodName, params object[] parameters)
        {
            while (true)
            {
                // Parameter order is not compared: a method taking (string, int) matches a call
                // passing typeof(int), typeof(string).
                var mi = 
                    type.GetTypeInfo().DeclaredMethods.Where(m => m.Name == methodName)
                        .Select(m => new { m, methodParameters = m.GetParameters().Select(a => a.ParameterType).ToArray() })
                        .Where(a => a.methodParameters.Length == parameters.Length && !a.methodParameters.Except(parameters).Any() && !parameters.Except(a.methodParameters).Any())
                        .Select(a => a.m).FirstOrDefault();

                if (mi != null) return mi;

                type = type.GetTypeInfo().BaseType;
                if (type == typeof(object)) break;
            }
            return null;
        }

        /// <summary>
        /// Collects the properties of the whole class chain below object into one array, keeping
        /// one entry per name.
        /// </summary>
        public static PropertyInfo[] GetProperties(this Type type)
        {
            IEnumerable<PropertyInfo> propInfos = null;

            while (true)
            {
                TypeInfo ti = type.GetTypeInfo();
                var properties = ti.DeclaredProperties;
                
                // Union keeps the first item of each name, and the derived type is enumerated
                // first, so a derived property hides a base one with the same name.
                propInfos = (propInfos == null) ? properties : propInfos.Union(properties, PropComparer);

                if (ti.BaseType != typeof(object))
                    type = ti.BaseType;
                else
                    break;
            }
            // ToArray runs the lazily built chain of Union calls once, so the result no longer
            // depends on the reflection sequences.
            return propInfos.ToArray();
        }

        /// <summary>
        /// Works like GetProperties but returns the lazy Union sequence itself, so each enumeration
        /// queries reflection again.
        /// </summary>
        public static IEnumerable<FieldInfo> GetFields(this Type type)
        {
            IEnumerable<FieldInfo> fieldInfos = null;

            while (true)
            {
                TypeInfo ti = type.GetTypeInfo();
                var fields = ti.DeclaredFields;

                fieldInfos = (fieldInfos == null) ? fields : fieldInfos.Union(fields, FieldComparer);

                if (ti.BaseType != typeof(object))
                    type = ti.BaseType;
                else
                    break;
            }
            return fieldInfos;
        }
        #endregion

        #region DateExtensions
        /// <summary>
        /// Formats with the WinRT ShortDate formatter, which follows the user's regional settings.
        /// The DateTime converts implicitly to the DateTimeOffset that Format takes.
        /// </summary>
        public static string ToShortDateString(this DateTime dt)
        {
            return Windows.Globalization.DateTimeFormatting.DateTimeFormatter.ShortDate.Format(dt);
        }


        /// <summary>
        /// Same approach with the ShortTime template, so the output follows the user's regional
        /// settings.
        /// </summary>
        public static string ToShortTimeString(this DateTime dt)
        {
            return Windows.Globalization.DateTimeFormatting.DateTimeFormatter.ShortTime.Format(dt);
        }
        #endregion

        /// <summary>
        /// Maps each primitive TypeCode, plus DateTime, Decimal and String, to its Type. Empty,
        /// Object, DBNull and any other value fall through to typeof(object).
        /// </summary>
        public static Type ToType(this TypeCode typeCode)
        {
            switch (typeCode)
            {
                case TypeCode.Boolean:
                    return typeof(Boolean);

                case TypeCode.Byte:
                    return typeof(Byte);

                case TypeCode.Char:
                    return typeof(Char);

                case TypeCode.DateTime:
                    return typeof(DateTime);

                case TypeCode.Decimal:
                    return typeof(Decimal);

                case TypeCode.Double:
                    return typeof(Double);

                case TypeCode.Int16:
                    return typeof(Int16);

                case TypeCode.Int32:
                    return typeof(Int32);

                case TypeCode.Int64:
                    return typeof(Int64);

                case TypeCode.SByte:
                    return typeof(SByte);

                case TypeCode.Single:
                    return typeof(Single);

                case TypeCode.String:
                    return typeof(String);

                case TypeCode.UInt16:
                    return typeof(UInt16);

                case TypeCode.UInt32:
                    return typeof(UInt32);

                case TypeCode.UInt64:
                    return typeof(UInt64);

                default:
                    return typeof(object);
            }
        }

        #region Debug
        /// <summary>
        /// Writes the text followed by a CRLF line ending. DataWriter only buffers this until the
        /// caller stores or flushes it.
        /// </summary>
        public static void WriteLine(this DataWriter writer, string text)
        {
            writer.WriteString(text);
            writer.WriteString("\r\n");
        }

        /// <summary>
        /// StringBuilder overload that copies the builder's contents to a string before writing.
        /// </summary>
        public static void WriteLine(this DataWriter writer, StringBuilder text)
        {
            writer.WriteString(text.ToString());
            writer.WriteString("\r\n");
        }
        #endregion

        /// <summary>
        /// Adds a child to a Grid panel's Children. Row or column 0 is skipped because 0 is already
        /// the attached property's default. So passing 0 does not reset a value set earlier on the
        /// control.
        /// </summary>
        public static void AddToGrid(this UIElementCollection coll, UIElement control, int row, int column)
        {
            if (row != 0)
                control.SetValue(Grid.RowProperty, row);
            if (column != 0)
                control.SetValue(Grid.ColumnProperty, column);
            coll.Add(control);
        }

        /// <summary>
        /// Same rule for Canvas: an offset of 0 leaves Canvas.Left or Canvas.Top at its current
        /// value.
        /// </summary>
        public static void AddToCanvas(this UIElementCollection coll, UIElement control, double left, double top)
        {
            if (left != 0)
                control.SetValue(Canvas.LeftProperty, left);
            if (top != 0)
                control.SetValue(Canvas.TopProperty, top);
            coll.Add(control);
        }

        /// <summary>
        /// Adds a column whose width is value in the given unit, for example (1, Star) takes one
        /// share of the remaining space and (0, Auto) sizes to content.
        /// </summary>
        public static void AddToGrid(this ColumnDefinitionCollection coll, Double value, GridUnitType type)
        {
            ColumnDefinition col = new ColumnDefinition() { Width = new GridLength(value, type) };


            coll.Add(col);
        }

        /// <summary>
        /// Row counterpart of the column helper, setting Height instead of Width.
        /// </summary>
        public static void AddToGrid(this RowDefinitionCollection coll, Double value, GridUnitType type)
        {
            RowDefinition row = new RowDefinition() { Height = new GridLength(value, type) };


            coll.Add(row);
        }

        /// <summary>
        /// Adds a Setter for the given property and value, for filling a Style's Setters in code.
        /// </summary>
        public static void Add(this SetterBaseCollection coll, DependencyProperty property, object value)
        {
            Setter setter = new Setter(property, value);
            coll.Add(setter);
        }
    }
}
