/*
 * Builds a dotted path for a data column, which is the column name alone or the name prefixed by
 * its business object's full name and a dot.
 */
using System.Text;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.Design.RT.Helpers
{
	internal static class ElledorDataColumnHelper
	{
		#region Methods
		
		/// <summary>
		/// Returns a path to a value.
		/// </summary>
		public static string GetFullPath(ElledorDataColumn dataColumn)
		{
		    var sb = new StringBuilder();
			sb.Append(dataColumn.Name);

			ElledorBusinessObject businessObject = dataColumn.BusinessObject;

		    if (businessObject != null)
            {
				// Both inserts go at index 0, so the dot lands first and the owner name lands in
				// front of it. An owner "Orders" with column "Id" gives "Orders.Id".
				sb.Insert(0, ".");
				sb.Insert(0, businessObject.GetFullName());
			}
			
			return sb.ToString();
		}

		#endregion
	}
}
