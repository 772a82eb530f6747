/*
 * Builds a dotted access path to a data column by putting the names of enclosing business objects
 * in front of the column name. Both methods walk the element list from its end backwards and stop
 * at a null entry or at the element whose DictionaryObject is minDSOrBO, so only elements after
 * that boundary add a prefix.
 */
using System.Collections.Generic;
using System.Text;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.Design.RT.Dictionary
{
    internal static class ElledorDataBuilder
    {
        #region Methods
        public static string GetColumnPathFromNode(List<ElledorDictionaryElement> list, ElledorDataColumn column, object minDSOrBO, bool useRelationName = false)
        {
            // The column name is corrected by the name validator before any prefix is added; the
            // prefixes themselves are inserted exactly as named.
            StringBuilder variableName = new StringBuilder(column.Name);
            Report.ElledorNameValidator.CorrectName(ref variableName);

            // Walking backwards and inserting at position 0 puts lower indexes further left: with
            // business objects "Orders" at index 2 and "Customer" at index 3 and column "Name",
            // the result goes "Customer.Name", then "Orders.Customer.Name". Elements that are not
            // business objects are passed over without adding text.
            for (int index = list.Count - 1; index >= 0; index--)
            {
                if (list[index] == null || list[index].DictionaryObject == minDSOrBO) break;

                var businessObjectElement = list[index] as ElledorBusinessObjectElement;
                if (businessObjectElement != null)
                {
                    variableName.Insert(0, businessObjectElement.BusinessObject.Name + ".");
                }
            }

            return variableName.ToString();
        }

        /// <summary>
        /// Works like GetColumnPathFromNode, but the elements at indexes 0 and 1 are never
        /// examined, so they add no prefix even before a boundary is reached.
        /// </summary>
        public static string GetColumnPathForCrossTab(List<ElledorDictionaryElement> list, ElledorDataColumn column, object minDSOrBO, bool useRelationName = false)
        {
            StringBuilder variableName = new StringBuilder(column.Name);
            Report.ElledorNameValidator.CorrectName(ref variableName);

            // The lower bound of 2 ends the walk before the first two list entries. A list of two
            // or fewer elements returns just the corrected column name.
            for (int index = list.Count - 1; index >= 2; index--)
            {
                if (list[index] == null || list[index].DictionaryObject == minDSOrBO) break;

                var businessObjectElement = list[index] as ElledorBusinessObjectElement;
                if (businessObjectElement != null)
                {
                    variableName.Insert(0, businessObjectElement.BusinessObject.Name + ".");
                }
            }

            return variableName.ToString();
        }
        #endregion
    }
}
