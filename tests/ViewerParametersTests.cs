using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Viewer.RT.Parameters;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the viewer's parameters panel through its code that creates no WinRT object: the page writing the
    /// item controls' values back into the report's variables.
    /// </summary>
    public class ViewerParametersTests
    {
        #region Helpers
        /// <summary>
        /// A value control that gives a fixed value; made without its constructor, so no WinRT object is created.
        /// </summary>
        private class FixedValueControl : UserControl, IElledorValueItemControl
        {
            /// <summary>
            /// A public field, set after the object is made, because the constructor never runs.
            /// </summary>
            public object FixedValue;

            public object Value
            {
                get
                {
                    return this.FixedValue;
                }
            }

            /// <summary>
            /// Virtual so that the range control can report a range type while giving its value the
            /// same way.
            /// </summary>
            public virtual ElledorRequestFromUserType RequestFromUserType
            {
                get
                {
                    return ElledorRequestFromUserType.StringValue;
                }
            }
        }

        /// <summary>
        /// A range control that gives a fixed range.
        /// </summary>
        private sealed class FixedRangeControl : FixedValueControl, IElledorRangeItemControl
        {
            public override ElledorRequestFromUserType RequestFromUserType
            {
                get
                {
                    return ElledorRequestFromUserType.IntRange;
                }
            }
        }

        /// <summary>
        /// Makes a T without running any constructor, so no WinRT object is created.
        /// SuppressFinalize keeps the finalizer from running on an object whose fields were never
        /// set up.
        /// </summary>
        private static T Uninitialized<T>()
        {
            var value = (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
            GC.SuppressFinalize(value);
            return value;
        }

        /// <summary>
        /// Runs the page's Submit step that writes each control's value into its variable (CheckVariablesAsync).
        /// </summary>
        private static Task SubmitAsync(ElledorReport report, Dictionary<string, UserControl> controls)
        {
            // Only report and controlVariables are set. Every other field of the page keeps its
            // default value of null or zero.
            var page = Uninitialized<ElledorParametersPage>();
            var type = typeof(ElledorParametersPage);
            type.GetField("report", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, report);
            type.GetField("controlVariables", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, controls);
            // The private method and fields are found by name, so renaming any of them breaks this
            // helper at run time, not at build time.
            return (Task)type.GetMethod("CheckVariablesAsync", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
        }
        #endregion

        [Fact]
        public async Task SubmitWritesEachControlsValueIntoItsVariable()
        {
            var report = new ElledorReport();
            report.Dictionary.Variables.Add(new ElledorVariable("Name", "old") { RequestFromUser = true });
            report.Dictionary.Variables.Add(new ElledorVariable("Years", null) { RequestFromUser = true, Type = typeof(IntRange) });
            var name = Uninitialized<FixedValueControl>();
            name.FixedValue = "Anna";
            var years = Uninitialized<FixedRangeControl>();
            years.FixedValue = new IntRange(2000, 2010);

            // The controls are keyed by the names of the variables they belong to.
            await SubmitAsync(report, new Dictionary<string, UserControl> { { "Name", name }, { "Years", years } });

            Assert.Equal("Anna", report.Dictionary.Variables["Name"].ValueObject);
            // Same rather than Equal: the variable holds the very range object the control gave,
            // not a copy.
            Assert.Same(years.FixedValue, report.Dictionary.Variables["Years"].ValueObject);
        }
    }
}
