/*
 * Root node of the dictionary panel's variables branch. It shows a localized caption and the
 * variables icon, and clicking it asks the panel service to build the variable list.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
	internal sealed class ElledorVariablesElement : ElledorDictionaryElement
	{
        #region Properties
        public override string Name
		{
			get
			{
				// Looked up under the PropertyMain section, key Variables.
				return ElledorLocalization.Get("PropertyMain", "Variables", true);
			}
		}

		public override ElledorDictImageId ImageID
		{
			get
			{
				return ElledorDictImageId.Variables;
			}
		}

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(ElledorDictImageId.Variables);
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
        /// Returns the panel service's VariablesConst marker, standing for the whole variables
        /// branch rather than any single variable.
        /// </summary>
        public override object ActualValue
        {
            get
            {
                return ElledorDictionaryPanelService.VariablesConst;
            }
        }
		#endregion

		#region Methods
		/// <summary>
		/// Delegates all work to the panel service.
		/// </summary>
		public override void InvokeClick()
		{
			dictionary.BuildVariables();
		}
        #endregion

        #region Fields
		private readonly ElledorReport report;
        #endregion

		#region Constructors
        public ElledorVariablesElement(ElledorDictionaryPanelService dictionary, ElledorReport report)
            : base(dictionary)
        {
            this.report = report;
        }
		#endregion
  	}
}
