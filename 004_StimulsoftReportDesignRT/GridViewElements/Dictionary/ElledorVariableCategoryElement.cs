/*
 * Dictionary-panel row for one variable category, keyed by its name. Clicking it asks the panel
 * service to build that category, and its dictionary object is looked up by that name in the
 * designer's report variables.
 */
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
	internal sealed class ElledorVariableCategoryElement : ElledorDictionaryElement
	{
        #region Properties
        public override object DictionaryObject
		{
			get
			{
				// Looked up anew on every read, by category name, through the designer's current
				// report. It therefore reflects whatever the variables collection returns for that
				// name at the moment of the read.
				return dictionary.DesignerControl.Report.Dictionary.Variables[VariableCategory];
			}
		}

		public override string Name
		{
			get
			{
				return VariableCategory;
			}
		}

		public override ElledorDictImageId ImageID
		{
			get
			{
				return imageId;
			}
		}

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(imageId);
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
		public override void InvokeClick()
		{
            // The category name is the only data passed on to the panel service.
            dictionary.BuildVariableCategory(VariableCategory);
		}
        #endregion

        #region Fields
        internal readonly string VariableCategory;
		/// <summary>
		/// Supplied by the caller, not derived from the category.
		/// </summary>
		private readonly ElledorDictImageId imageId;
        #endregion

		#region Constructors
        public ElledorVariableCategoryElement(
            ElledorDictionaryPanelService dictionary, 
            string variableCategory, 
            ElledorDictImageId imageId)
            : base(dictionary)
        {
            this.VariableCategory = variableCategory;
            this.imageId = imageId;
        }
		#endregion
    }
}
