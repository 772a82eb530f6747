/*
 * These tests build small business-object trees, columns and variables in memory and pass them to
 * the dictionary's helpers. ElledorDataBuilder gives the path of a dropped column. The element
 * classes and ElledorDictionaryPanelService give tree images, and ElledorDataColumnHelper gives a
 * column's full path. The functions tests register functions in the static ElledorFunctions list
 * under their own category, "DictionaryTests". The last test loads each category's XML file
 * through the non-public LoadFunctionsFromXml, found by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Base;
using Stimulsoft.Report;
using Stimulsoft.Report.Design.RT.Dictionary;
using Stimulsoft.Report.Design.RT.Functions;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Design.RT.Helpers;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Dictionary;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the designer's dictionary (Stimulsoft.Report.Design.RT.Dictionary, .GridViewElements.Dictionary,
    /// .Functions, .Panels) through its code that creates no WinRT object: the path a column dropped from the tree
    /// gets, the images of the tree's items, the column helper and the functions
    /// list.
    /// </summary>
    public class DictionaryDesignerTests
    {
        #region Helpers
        /// <summary>
        /// Name and Alias are both set to the name given, so a path built from either reads the
        /// same.
        /// </summary>
        private static ElledorBusinessObject AddChild(ElledorBusinessObject parent, string name)
        {
            var child = new ElledorBusinessObject { Name = name, Alias = name };
            parent.BusinessObjects.Add(child);
            return child;
        }
        #endregion

        [Fact]
        public void ColumnDroppedFromTheTreeGetsThePathOfTheBusinessObjectsOpenedToIt()
        {
            var report = new ElledorReport();
            var orders = new ElledorBusinessObject { Name = "Orders", Alias = "Orders" };
            report.Dictionary.BusinessObjects.Add(orders);
            var lines = AddChild(orders, "Lines");
            var price = new ElledorDataColumn("Price", typeof(decimal));
            lines.Columns.Add(price);

            // The panel's undo list: the root (null), the business objects, then each business object opened.
            var opened = new List<ElledorDictionaryElement>
            {
                null,
                new ElledorBusinessObjectsElement(null, report),
                new ElledorBusinessObjectElement(null, orders),
                new ElledorBusinessObjectElement(null, lines)
            };

            // With null as the last argument the path starts at the first business object opened,
            // giving Orders.Lines.Price. Passing orders leaves it out, giving Lines.Price.
            Assert.Equal("Orders.Lines.Price", ElledorDataBuilder.GetColumnPathFromNode(opened, price, null));
            Assert.Equal("Lines.Price", ElledorDataBuilder.GetColumnPathFromNode(opened, price, orders));
        }

        [Fact]
        public void TreeShowsEachColumnAndVariableWithTheImageOfItsKindAndType()
        {
            var own = new ElledorBusinessObject { Name = "Own" };
            var calc = new ElledorCalcDataColumn("Total", "Total", typeof(int), "1 + 1");
            var amount = new ElledorDataColumn("Amount", typeof(decimal));
            own.Columns.Add(calc);
            own.Columns.Add(amount);

            // The image depends on both kind and type: a calculated int column and a plain decimal
            // column each get their own image.
            Assert.Equal(ElledorDictImageId.CalcIntColumn, new ElledorDataColumnElement(null, calc).ImageID);
            Assert.Equal(ElledorDictImageId.DataDecimalColumn, new ElledorDataColumnElement(null, amount).ImageID);
            // A column held by no business object gets the string column image, though its type is
            // int.
            Assert.Equal(ElledorDictImageId.DataStringColumn, ElledorDictionaryPanelService.GetImageIdFromColumn(new ElledorDataColumn("Loose", typeof(int))));

            // A variable of type StringList, with no category, gets the string-list image.
            var list = new ElledorVariable(null, "Names", "Names", null, typeof(StringList), string.Empty, false, ElledorVariableInitBy.Value, false);
            Assert.Equal(ElledorDictImageId.DataStringListColumn, new ElledorVariableElement(null, list).ImageID);
        }

        [Fact]
        public void ColumnHelperJoinsTheNamesOfTheBusinessObjectsThatHoldTheColumn()
        {
            var orders = new ElledorBusinessObject { Name = "Orders" };
            var price = new ElledorDataColumn("Price", typeof(decimal));
            AddChild(orders, "Lines").Columns.Add(price);
            var name = new ElledorDataColumn("Name", typeof(string));

            // Price sits under Lines under Orders, so the names join outermost first; a column
            // held by no business object keeps just its own name.
            Assert.Equal("Orders.Lines.Price", ElledorDataColumnHelper.GetFullPath(price));
            Assert.Equal("Name", ElledorDataColumnHelper.GetFullPath(name));
        }

        [Fact]
        public void FunctionsListKeepsEachCategorysFunctionsInOrderAndShowsTheirArguments()
        {
            // The names of the function files are built from these categories in the last test, so
            // a change here must match a file.
            Assert.Equal(new[] { "Date", "Math", "Print State", "Programming Shortcut", "Strings", "Totals" }, ElledorFunctionsContainer.GetFunctionCategories());

            // Sum passes no group name and SumDistinct passes Sum, yet both report Sum as their
            // group name.
            var sum = ElledorFunctions.AddFunction("DictionaryTests", null, "Sum", "Adds the values.", typeof(object), typeof(void),
                string.Empty, new[] { typeof(object[]) }, new[] { "values" }, new[] { "The values." });
            ElledorFunctions.AddFunction("DictionaryTests", "Sum", "SumDistinct", "Adds the distinct values.", typeof(object), typeof(void),
                string.Empty, new Type[0], new string[0], new string[0]);

            var functions = ElledorFunctions.GetFunctionsByCategory("DictionaryTests");
            Assert.Equal(new[] { "Sum", "SumDistinct" }, functions.Select(function => function.FunctionName));
            Assert.Equal(new[] { "Sum", "Sum" }, functions.Select(function => function.GroupFunctionName));
            // The element's name is the function name followed by its argument names in
            // parentheses; with no arguments GetFunctionString gives a space and empty
            // parentheses.
            Assert.Equal("Sum (values)", new ElledorFunctionElement(null, sum).Name);
            Assert.Equal(" ()", functions[1].GetFunctionString());

            // One argument type with two argument names throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new ElledorFunction("Sum", "Sum", null, typeof(object), typeof(void), null,
                new[] { typeof(int) }, new[] { "a", "b" }, new[] { "a", "b" }));
        }

        [Fact]
        public void EachFunctionCategoryLoadsItsFunctionsFromTheFileTheDesignerShips()
        {
            // The method is static and non-public, so it is looked up with these flags and invoked
            // with a null instance.
            var load = typeof(ElledorFunctionsContainer).GetMethod("LoadFunctionsFromXml", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

            foreach (string category in ElledorFunctionsContainer.GetFunctionCategories())
            {
                // Spaces are taken out of the category name, so "Print State" reads
                // FunctionsPrintState.xml.
                string path = RepositoryFiles.GetPath("004_StimulsoftReportDesignRT/Functions/Functions" + category.Replace(" ", string.Empty) + ".xml");
                using (var stream = System.IO.File.OpenRead(path))
                {
                    load.Invoke(null, new object[] { stream });
                }
                // Only the category of the file just loaded is checked, though each load adds to
                // the shared static list.
                Assert.NotEmpty(ElledorFunctions.GetFunctionsByCategory(category));
            }
        }
    }
}
