/*
 * Factory for image editors. It remembers a property name and an ElledorImageEditorPage.StartTab
 * value and hands both to each ElledorImageProperty it creates.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorImagePropertyObject : ElledorPropertyObject
    {
        /// <summary>
        /// Chosen by the caller and passed through as it is; this class does not read it anywhere
        /// else.
        /// </summary>
        private readonly ElledorImageEditorPage.StartTab startTab;

        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorImageProperty(progGrid, objs, this.propertyName, this.startTab);
        }

        #region Constructors
        public ElledorImagePropertyObject(ElledorPropertyObjectId objectId, string propertyName, ElledorImageEditorPage.StartTab startTab)
        {
            this.ObjectId = objectId;
            this.propertyName = propertyName;
            this.startTab = startTab;
        }
        #endregion
    }
}
