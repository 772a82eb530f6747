/*
 * Root node of the dictionary panel's functions branch. It shows a localized caption and the
 * function icon, and clicking it asks the panel service to build the function list.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
	internal sealed class ElledorFunctionsElement : ElledorDictionaryElement
	{
        #region Properties
        public override string Name
		{
			get
			{
				// Looked up under the PropertyMain section, key Functions.
				return ElledorLocalization.Get("PropertyMain", "Functions", true);
			}
		}

		public override ElledorDictImageId ImageID
		{
			get
			{
				return ElledorDictImageId.Function;
			}
		}

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(ElledorDictImageId.Function);
            }
        }

		public override bool AllowClick
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Delegates all work to the panel service; the row holds no state of its own.
		/// </summary>
		public override void InvokeClick()
		{
			dictionary.BuildFunctions();
		}
		#endregion

		#region Constructors
	    public ElledorFunctionsElement(ElledorDictionaryPanelService dictionary)
            : base(dictionary)
        {
        }
        #endregion
    }
}
