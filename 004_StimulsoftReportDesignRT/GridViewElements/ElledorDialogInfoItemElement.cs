/*
 * Grid item wrapping one dialog info item on a variable edit page. Name formats the item with the
 * page's DateTimeType. If the result is blank, Name shows a localized placeholder: an expression
 * label for expression and expression-range items, otherwise a value label. The image id is fixed.
 * After an edit, InvokePropertyChanged raises a change for Name so bound views refresh.
 */
using System.ComponentModel;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Dictionary;
using Stimulsoft.Report.Design.RT.ImageStore;
using Stimulsoft.Report.Dictionary;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.GridViewElements
{
    internal class ElledorDialogInfoItemElement :
        INotifyPropertyChanged
    {
        #region Fields
        private readonly ElledorVariableEditPage variablePage;

        internal readonly ElledorDialogInfoItem Item;

        private readonly ElledorDictImageId imageId;
        #endregion

        #region Properties
        public string Name
        {
            get
            {
                // Read on every get, so a change to the page's DateTimeType shows up on the next
                // refresh.
                var name = this.Item.ToString(this.variablePage.DateTimeType);
                // Trim makes whitespace-only text count as blank.
                if (name.Trim().Length == 0)
                {
                    var name1 = this.Item is ElledorExpressionDialogInfoItem || this.Item is ElledorExpressionRangeDialogInfoItem ? "ElledorFilterItemExpression" : "ElledorFilterItemValue";
                    name = ElledorLocalization.Get("PropertyEnum", name1);
                }

                return name;
            }
        }

        public BitmapImage ImageSource
        {
			get
			{
                return ElledorDictionaryImageStore.GetBitmapImage(this.imageId);
			}
        }
        #endregion

        public ElledorDialogInfoItemElement(ElledorVariableEditPage variablePage, ElledorDialogInfoItem item, ElledorDictImageId imageId)
        {
            this.variablePage = variablePage;
            this.Item = item;
            this.imageId = imageId;
        }

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Events.Methods
        public void InvokePropertyChanged()
        {
            // Raises only "Name", since the image never changes.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs("Name"));
        }
        #endregion
    }
}
