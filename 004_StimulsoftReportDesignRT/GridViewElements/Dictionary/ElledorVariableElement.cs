/*
 * Dictionary-panel row for a single report variable. It can be dragged into the text editor but
 * does not respond to clicks, and its icon is chosen from the variable through the panel service.
 */
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Base;
using Stimulsoft.Report.Design.RT;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
    internal sealed class ElledorVariableElement : ElledorDictionaryElement
    {
        #region Properties
        public override bool AllowDragDropInTextEditor
        {
            get
            {
                return true;
            }
        }
        
        public override object DictionaryObject
        {
            get
            {
                return Variable;
            }
        }
        
        public override string Name
        {
            get
            {
                // The caption is whatever the variable's ToString returns.
                return Variable.ToString();
            }
        }
        
        public override ElledorDictImageId ImageID
        {
            get
            {
                // The panel service derives the image ID from the variable. ImageSource repeats
                // the same lookup rather than reading this property.
                return ElledorDictionaryPanelService.GetImageIdFromVariable(Variable);
            }
        }

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(ElledorDictionaryPanelService.GetImageIdFromVariable(Variable));
            }
        }
        
        public override bool AllowClick
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Both this property and DictionaryObject return the wrapped variable.
        /// </summary>
        public override object ActualValue
        {
            get
            {
                return Variable;
            }
        }
		#endregion        

        #region Fields
        /// <summary>
        /// The variable this row represents; it is fixed at construction.
        /// </summary>
        internal readonly ElledorVariable Variable;
		#endregion

        #region Constructors
        public ElledorVariableElement(ElledorDictionaryPanelService dictionary, ElledorVariable variable)
            : base(dictionary)
        {
            this.Variable = variable;
        }
        #endregion
	}
}
