/*
 * Lightweight list item that exposes a data column's name together with the fixed field icon. It
 * has no click or drag behaviour.
 */
using Stimulsoft.Report.Design.RT.ImageStore;
using Stimulsoft.Report.Dictionary;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Design.RT.GridViewElements
{
    internal sealed class ElledorDataColumnExElement
    {
        #region Properties
        public string Name
        {
            get
            {
                return DataColumn.Name;
            }
        }

        public BitmapImage ImageSource
        {
            get
            {
                // Every column shows the same field icon, whatever its data type.
                return ElledorDictionaryImageStore.GetBitmapImage(Base.ElledorDictImageId.Field);
            }
        }
        #endregion

        #region Fields
        public readonly ElledorDataColumn DataColumn;
        #endregion

        #region Constructors
        public ElledorDataColumnExElement(ElledorDataColumn dataColumn)
        {
            this.DataColumn = dataColumn;
        }
        #endregion
    }
}
