using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Dictionary;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the designer's band editor (ElledorBandPage) through its code that creates no WinRT object: the sort
    /// that its OK writes back into the band.
    /// </summary>
    public class BandEditorTests
    {
        [Fact]
        public void BandEditorSortNamesEachRelationByItsNameInSourceAndKeepsAnExpressionWhole()
        {
            var report = new ElledorReport();
            var categories = new ElledorDataSource("Categories", "Categories");
            var products = new ElledorDataSource("Products", "Products");
            report.Dictionary.DataSources.Add(categories);
            report.Dictionary.DataSources.Add(products);
            report.Dictionary.Relations.Add(new ElledorDataRelation { NameInSource = "FK_Category", Alias = "Category", ParentSource = categories, ChildSource = products });
            var band = new ElledorDataBand { Report = report, DataSourceName = "Products" };

            Assert.Equal(new[] { "ASC", "FK_Category", "CategoryName" }, ElledorBandPage.GetSort(band, "Category.CategoryName", true));
            Assert.Equal(new[] { "DESC", "Unknown", "Name" }, ElledorBandPage.GetSort(band, "Unknown.Name", false));
            Assert.Equal(new[] { "ASC", "{Products.Price * 2}" }, ElledorBandPage.GetSort(band, "{Products.Price * 2}", true));
        }
    }
}
