/*
 * Edits a Color property through a color button whose selected brush mirrors the first object's
 * color. When the button reports a new color, the value is written to every selected object by
 * reflection. The report is then refreshed with the stored flags and the grid is told of the
 * change.
 */
#region Usings
using System;
using System.Reflection;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.RT.PropertyGrid;
using Windows.UI;
using Windows.UI.Xaml.Media;
#endregion
namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorColorProperty : ElledorProperty
    {
        private readonly ElledorColorButton colorButton;

        #region ElledorProperty override
        protected override void SetNewValue(object value)
        {
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                property.SetValue(this.objs[index], value, null);
            }
            base.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
            base.propertyGrid.OnChangeValue();
        }

        /// <summary>
        /// Reads only the first object even when several are selected, and casts straight to Color,
        /// so the property must hold a Windows.UI.Color.
        /// </summary>
        public override void UpdateProperty()
        {
            Type type = this.objs[0].GetType();
            PropertyInfo property = type.GetProperty(this.propertyName);
            Color color = (Color)property.GetValue(this.objs[0], null);
            this.colorButton.SelectedBrush = new SolidColorBrush(color);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Creates new runtime color property.
        /// </summary>
        /// <param name="propertyName">Property name</param>
        /// <param name="updatePage">Update page</param>
        /// <param name="updateOnlyComponents">Update only components</param>
        public ElledorColorProperty(
            IElledorPropertyGrid propertyGrid,
            object[] objs,
            string propertyName,
            bool updatePage,
            bool updateOnlyComponents,
            bool updatePropertyGrid)
            : base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
        {
            var elem = CreateGrid();

            this.colorButton = new ElledorColorButton();
            // Called before the change handler is attached, so loading the initial brush writes
            // nothing back.
            this.UpdateProperty();
            this.colorButton.SetValue(Windows.UI.Xaml.Controls.Grid.ColumnProperty, 1);
            // The event argument itself is passed on as the value to store.
            this.colorButton.SelectedColorChanged += (sender, e) => SetNewValue(e);
            elem.Children.Add(this.colorButton);
        }
        #endregion
    }
}
