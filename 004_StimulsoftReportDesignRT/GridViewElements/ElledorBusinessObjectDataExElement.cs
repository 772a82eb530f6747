/*
 * Lightweight list item that exposes a business-object data entry's name together with the fixed
 * business-object icon, for binding in the dictionary panel. It has no click or drag behaviour.
 */
using Stimulsoft.Report.Design.RT.ImageStore;
using Stimulsoft.Report.Dictionary;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Design.RT.GridViewElements
{
	/// <summary>
	/// Describes a class which handles a business object data in the dictionary panel.
	/// </summary>
	internal sealed class ElledorBusinessObjectDataExElement
	{
		#region Properties
        public string Name
        {
            get
            {
                return businessObject.Name;
            }
        }

        public BitmapImage ImageSource
        {
            get
            {
                // Always the business-object icon, whatever the wrapped object is.
                return ElledorDictionaryImageStore.GetBitmapImage(Base.ElledorDictImageId.BusinessObject);
            }
        }
		#endregion

		#region Fields
        public readonly ElledorBusinessObjectData businessObject;
		#endregion

		#region Constructors
        public ElledorBusinessObjectDataExElement(ElledorBusinessObjectData businessObject)
		{
            this.businessObject = businessObject;
		}
		#endregion
	}
}
