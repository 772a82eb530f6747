/*
 * Dictionary-panel row for a single business object. Its display name adds the alias when the
 * alias differs from the name, and clicking it asks the panel service to build the view for that
 * business object.
 */
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Design.RT;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
    internal sealed class ElledorBusinessObjectElement : ElledorDictionaryElement
    {
        #region Properties
        public override object DictionaryObject
        {
            get
            {
                return BusinessObject;
            }
        }

        public override string Name
		{
			get
			{
				// The alias is shown in brackets only when it is non-empty and differs from the
				// name. For example, Name "Orders" with Alias "Sales" gives "Orders [Sales]",
				// while an alias equal to "Orders" or empty gives "Orders".
				return !string.IsNullOrEmpty(BusinessObject.Alias) && (BusinessObject.Alias != BusinessObject.Name) ? 
                    BusinessObject.Name + " [" + BusinessObject.Alias + "]" : 
                    BusinessObject.Name;
			}
		}

		public override ElledorDictImageId ImageID
		{
			get
			{
				return ElledorDictImageId.BusinessObject;
			}
		}

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(ElledorDictImageId.BusinessObject);
            }
        }

		public override bool AllowClick
		{
			get
			{
				return true;
			}
		}

        /// <summary>
        /// Both this property and DictionaryObject return the wrapped business object itself.
        /// </summary>
        public override object ActualValue
        {
            get
            {
                return BusinessObject;
            }
        }
        #endregion

        #region Methods
        public override void InvokeClick()
        {
            // Passes the wrapped object, which distinguishes this call from the parameterless
            // overload used by the business-objects root node.
            dictionary.BuildBusinessObject(BusinessObject);		
        }
        #endregion

        #region Fields
        /// <summary>
        /// The business object this row represents; it is fixed at construction.
        /// </summary>
        internal readonly ElledorBusinessObject BusinessObject;
        #endregion

        #region Constructors
        public ElledorBusinessObjectElement(ElledorDictionaryPanelService dictionary, ElledorBusinessObject businessObject)
            : base(dictionary)
        {
            this.BusinessObject = businessObject;
        }
        #endregion
    }
}
