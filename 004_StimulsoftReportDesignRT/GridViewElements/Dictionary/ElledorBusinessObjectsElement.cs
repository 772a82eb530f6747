/*
 * Root node of the dictionary panel's business-objects branch. It shows a localized caption and
 * the business-object icon, and clicking it asks the panel service to build the business-object
 * list.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
	internal sealed class ElledorBusinessObjectsElement : ElledorDictionaryElement
	{
        #region Properties
        public override string Name
		{
			get
			{
				// The caption is looked up in the localization tables under the Report section,
				// key BusinessObjects.
				return ElledorLocalization.Get("Report", "BusinessObjects", true);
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
        /// Returns the panel service's BusinessObjectConst marker rather than a real object,
        /// standing for the whole branch.
        /// </summary>
        public override object ActualValue
        {
            get
            {
                return ElledorDictionaryPanelService.BusinessObjectConst;
            }
        }
        #endregion

        #region Methods
        public override void InvokeClick()
        {
            // The parameterless overload, as opposed to the one that takes a single business
            // object.
            dictionary.BuildBusinessObject();
        }
        #endregion

        #region Fields
		private readonly ElledorReport report;
        #endregion

		#region Constructors
        public ElledorBusinessObjectsElement(ElledorDictionaryPanelService dictionary, ElledorReport report)
            : base(dictionary)
        {
            this.report = report;
        }

		#endregion
	}
}
