// Stand-in for the report engine (Stimulsoft.Helper.RT): a data set read from a file (the XML that a .NET data set
// writes: an element for each row, named after its table, with an element for each column). Plain data: its tables,
// their columns and rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Windows.Storage;

namespace Stimulsoft.Helper.RT.Data
{
    public class DataSet
    {
        #region Properties
        /// <summary>
        /// Gets the rows of each table, by the table's name: each row the values of its columns, by the column's name.
        /// </summary>
        public Dictionary<string, List<Dictionary<string, string>>> Tables { get; private set; }
        #endregion

        #region Methods
        public async Task LoadAsync(StorageFile file)
        {
            var root = XDocument.Parse(await FileIO.ReadTextAsync(file)).Root;
            this.Tables.Clear();
            foreach (var row in root.Elements())
            {
                List<Dictionary<string, string>> rows;
                if (!this.Tables.TryGetValue(row.Name.LocalName, out rows)) this.Tables[row.Name.LocalName] = rows = new List<Dictionary<string, string>>();
                rows.Add(row.Elements().ToDictionary(c => c.Name.LocalName, c => c.Value));
            }
        }
        #endregion

        #region Constructor
        public DataSet()
        {
            this.Tables = new Dictionary<string, List<Dictionary<string, string>>>();
        }
        #endregion
    }
}
