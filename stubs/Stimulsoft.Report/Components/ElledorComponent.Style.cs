// Stand-in for the report engine: the style of a component, by name.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorComponent
    {
        #region Fields
        private string componentStyle;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the name of the report's style of the component; setting it applies that style to the component.
        /// </summary>
        public string ComponentStyle
        {
            get
            {
                return this.componentStyle;
            }
            set
            {
                this.componentStyle = value;
                var style = this.Report != null && !string.IsNullOrEmpty(value) ? this.Report.Styles[value] : null;
                if (style != null) style.SetStyleToComponent(this);
            }
        }
        #endregion
    }
}
