/*
 * Describes an expression row of the property grid. A constructor stores the object id, the
 * property name and three update flags, and each GetProperty call passes the name and flags to a
 * new ElledorExpressionProperty built for the given grid and selected objects.
 */
using System;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;


namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorExpressionPropertyObject : ElledorPropertyObject
    {
        #region Fields
        private bool updatePage;
        private bool updateOnlyComponents;
        private bool updatePropertyGrid;
        
        #endregion

        #region Methods
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, Object[] objs)
        {
            return new ElledorExpressionProperty(progGrid, objs, this.propertyName,
                this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Short form: updatePage, updateOnlyComponents and updatePropertyGrid all default to
        /// false.
        /// </summary>
        public ElledorExpressionPropertyObject(ElledorPropertyObjectId objectId, String propertyName)
            : this(objectId, propertyName, false, false, false)
        {
        }

        public ElledorExpressionPropertyObject(ElledorPropertyObjectId objectId, String propertyName,
            bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid)
        {
            this.ObjectId = objectId;
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
        }
        #endregion
    }
}
