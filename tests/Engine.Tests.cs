using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Viewer.RT;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the report as the project's code keeps and shows it: the designer's save, open and undo of its
    /// dictionary, and the app's and the viewer's rendering of its values.
    /// </summary>
    public class EngineTests
    {
        #region Helpers
        /// <summary>
        /// The app's business object (STNavigate.Person), as its ReportViewer page registers it.
        /// </summary>
        private class Person
        {
            public string FirstName { get; set; }

            public string LastName { get; set; }

            public int Age { get; set; }
        }

        /// <summary>
        /// A report with a category of variables, a typed variable in it requested from the user, and a business object
        /// that a data band lists.
        /// </summary>
        private static ElledorReport NewReport()
        {
            var report = new ElledorReport();
            report.Dictionary.Variables.Add(new ElledorVariable("Filters"));
            report.Dictionary.Variables.Add(new ElledorVariable("Filters", "MinAge", "Minimum age", "Oldest first", typeof(int), "18",
                true, ElledorVariableInitBy.Value, true));
            var people = new ElledorBusinessObject("People", "Person", "Person", Guid.NewGuid().ToString("N"));
            people.Columns.Add(new ElledorDataColumn("Age", typeof(int)));
            report.Dictionary.BusinessObjects.Add(people);
            report.Pages[0].Components.Add(new ElledorDataBand { Name = "DataBand1", BusinessObjectGuid = people.Guid, Height = 30 });
            return report;
        }

        private static void AssertDictionaryKept(ElledorReport report)
        {
            var minAge = report.Dictionary.Variables["MinAge"];
            Assert.Equal(new object[] { "Filters", "Minimum age", "Oldest first", typeof(int), "18", true, true },
                new object[] { minAge.Category, minAge.Alias, minAge.Description, minAge.Type, minAge.Value, minAge.ReadOnly, minAge.RequestFromUser });
            Assert.True(report.Dictionary.Variables["Filters"].IsCategory);
            Assert.Equal(typeof(int), report.Dictionary.BusinessObjects["Person"].Columns["Age"].Type);
            Assert.Equal("Person", ((ElledorDataBand)report.GetComponentByName("DataBand1")).BusinessObject.Name);
        }

        private static Task<string[]> RenderedTextsAsync(ElledorReport report)
        {
            return report.RenderAsync().ContinueWith(t => report.RenderedPages.Cast<ElledorPage>()
                .SelectMany(p => p.GetComponents().OfType<ElledorText>()).Select(c => c.Text.Value).ToArray());
        }
        #endregion

        [Fact]
        public async Task ReportKeepsItsTypedVariablesAndBusinessObjectsThroughSaveAndOpen()
        {
            using (var stream = new MemoryStream())
            {
                await NewReport().SaveAsync(stream);
                stream.Position = 0;
                var opened = new ElledorReport();
                await opened.LoadAsync(stream);

                AssertDictionaryKept(opened);
            }
        }

        [Fact]
        public async Task UndoRestoresTheDictionaryOfTheSavedState()
        {
            var report = NewReport();
            var undo = await ElledorUndoRedo.CreateURFromObjectAsync(report, 0);
            report.Dictionary.BusinessObjects.Add(new ElledorBusinessObject("People", "Orders", "Orders", Guid.NewGuid().ToString("N")));
            report.Dictionary.Variables["MinAge"].Type = typeof(string);

            await ElledorUndoRedo.CreateObjectFromURAsync(undo, report);

            AssertDictionaryKept(report);
            Assert.Null(report.Dictionary.BusinessObjects["Orders"]);
        }

        [Fact]
        public async Task AppReportShowsTheRegisteredPerson()
        {
            var directory = new DirectoryInfo(AppContext.BaseDirectory);
            while (!Directory.Exists(Path.Combine(directory.FullName, "005_STNavigate"))) directory = directory.Parent;
            var report = new ElledorReport();
            using (var stream = File.OpenRead(Path.Combine(directory.FullName, "005_STNavigate", "src", "STNavigate", "STNavigate.Store", "Report1.mrt")))
            {
                await report.LoadAsync(stream);
            }

            report.RegBusinessObject("People", "Person", new Person { FirstName = "Ada", LastName = "Lovelace", Age = 36 });

            Assert.Equal(new[] { "People", "First name", "Last name", "Age", "Ada", "Lovelace", "36" }, await RenderedTextsAsync(report));
        }

        [Fact]
        public async Task BandOverAListRendersEachItemInTheOrderASortingClickGives()
        {
            var report = NewReport();
            var dataBand = (ElledorDataBand)report.GetComponentByName("DataBand1");
            var age = new ElledorText { Name = "Age", Text = new ElledorExpression("{Person.FirstName} {Person.Age}, over {MinAge}") };
            age.Interaction = new ElledorInteraction { SortingEnabled = true, SortingColumn = "DataBand1.Age" };
            dataBand.Components.Add(age);
            report.RegBusinessObject("People", "Person", new List<Person> { new Person { FirstName = "Ada", Age = 36 }, new Person { FirstName = "Alan", Age = 41 } });

            Assert.Equal(new[] { "Ada 36, over 18", "Alan 41, over 18" }, await RenderedTextsAsync(report));
            Assert.Equal(new[] { 0.0, 30.0 }, report.RenderedPages[0].Components.Cast<ElledorComponent>().Select(c => c.Top));

            bool render = false;
            ElledorViewerContentInternalPresenter.ProcessInteractionSorting(age, report, age.Page, age, ref render);
            ElledorViewerContentInternalPresenter.ProcessInteractionSorting(age, report, age.Page, age, ref render);

            Assert.Equal(new[] { "Alan 41, over 18", "Ada 36, over 18" }, await RenderedTextsAsync(report));
        }
    }
}
