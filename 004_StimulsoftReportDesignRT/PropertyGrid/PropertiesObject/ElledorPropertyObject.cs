/*
 * Base class for the factories the property grid uses to build row controls. Each subclass sets
 * its ObjectId in its constructor and overrides GetProperty to create a new row for a grid and the
 * objects it edits.
 */
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal abstract class ElledorPropertyObject : IElledorPropertyObject
    {
        #region Fields
        protected string propertyName = null; 
        #endregion Fields

        #region Properties
        public ElledorPropertyObjectId ObjectId
        {
            get 
            { 
                return this.objectId; 
            }
            set 
            { 
                this.objectId = value; 
            }
        }
        private ElledorPropertyObjectId objectId;
      
        #endregion

        #region Methods

        public abstract Report.RT.PropertyGrid.IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] obj);
        #endregion

    }
}
