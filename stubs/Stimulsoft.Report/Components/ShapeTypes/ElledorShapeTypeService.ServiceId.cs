// Stand-in for the report engine: the name by which the designer's property grid shows a shape type.
namespace Stimulsoft.Report.Components.ShapeTypes
{
    public abstract partial class ElledorShapeTypeService
    {
        #region Properties
        /// <summary>
        /// Gets the name of the shape type: its class name without the prefix and the "ShapeType" suffix.
        /// </summary>
        public string ServiceId
        {
            get
            {
                return this.GetType().Name.Replace("Elledor", string.Empty).Replace("ShapeType", string.Empty);
            }
        }
        #endregion
    }
}
