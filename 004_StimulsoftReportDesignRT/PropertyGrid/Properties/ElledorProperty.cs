/*
 * Base class for property-grid rows. Each row is a content control that keeps the owning grid, the
 * objects being edited and a property name, builds its layout through one of the CreateGrid
 * methods, and reports edits back through the grid. A subclass calls a constructor, then
 * CreateGrid, then adds its editor to column 1 of the returned grid. After an edit it calls
 * InvokeChangeValue and UpdateReport, which forward to the grid's OnChangeValue and UpdateReport
 * with this row's refresh flags.
 */
#region Imports

using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Windows.UI.Input;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.PropertyGrid;
#endregion Imports

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal abstract class ElledorProperty : ContentControl, IElledorProperty
    {
        #region Fields
        /// <summary>
        /// Refresh flags that the parameterless UpdateReport passes to the grid; they stay false
        /// unless the six-argument constructor sets them.
        /// </summary>
        protected bool updatePage = false;
        /// <summary>
        /// Gate for InvokeChangeValue: while it is false, edits are not reported to the grid.
        /// </summary>
        protected bool startEvent = false;
        protected bool updatePropertyGrid = false;
        protected bool updateOnlyComponents = false;

        internal IElledorPropertyGrid propertyGrid;
        /// <summary>
        /// Objects being edited; subclasses read objs[0], so it must hold at least one element when
        /// they act on it.
        /// </summary>
        internal object[] objs;
        protected string propertyName;
        #endregion

        #region Methods
        protected void InvokeChangeValue()
        {
            if (this.startEvent)
                this.propertyGrid.OnChangeValue();
        }
        protected virtual void SetNewValue(object value)
        {
        }

        public virtual void UpdateProperty()
        {
        }

        protected void UpdateReport()
        {
            // Uses the flags stored at construction and never asks the grid to update the
            // selection; the overloads below let a caller choose the flags on each call.
            this.propertyGrid.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, false);
        }

        protected void UpdateReport(bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid)
        {
            this.propertyGrid.UpdateReport(updatePage, updateOnlyComponents, updatePropertyGrid, false);
        }

        protected void UpdateReport(bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool updateSelection)
        {
            this.propertyGrid.UpdateReport(updatePage, updateOnlyComponents, updatePropertyGrid, updateSelection);
        }

        /// <summary>
        /// Builds a 40-pixel-high row with a fixed 120-pixel label column and a second column that
        /// takes the remaining width, because a default ColumnDefinition is one star wide. It
        /// labels the row with the localized form of propertyName and makes the grid this control's
        /// Content, which replaces whatever was there before.
        /// </summary>
        protected Grid CreateGrid()
        {
            var grid = new Grid();
            this.Height = 40;
            this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            grid.Margin = new Thickness(0, 1, 0, 1);

            var col1 = new ColumnDefinition()
            {
                Width = new GridLength(120, GridUnitType.Pixel )
            };                                
            var col2 = new ColumnDefinition();

            grid.ColumnDefinitions.Add(col1);
            grid.ColumnDefinitions.Add(col2);

            var propName = ElledorPropertyGridHelper.GetLocalizeProperty(this.propertyName);
            
            var textBlock = new TextBlock()
            {                                                                       
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Left,
                TextWrapping = TextWrapping.Wrap,
                TextTrimming = TextTrimming.WordEllipsis,
                IsHitTestVisible = false,
                FontSize = 12,
                Foreground = Brushes.Black,
                Text = propName
            };
            
            grid.Children.Add(textBlock);

            this.Content = grid;
            return grid;
        }

        /// <summary>
        /// Uses the same layout as CreateGrid(), but the label shows the given title unchanged
        /// instead of the localized property name.
        /// </summary>
        protected Grid CreateGrid(string title)
        {
            var grid = new Grid();
            this.Height = 40;
            this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            grid.Margin = new Thickness(0, 1, 0, 1);

            var col1 = new ColumnDefinition() { Width = new GridLength(120, GridUnitType.Pixel) };
            var col2 = new ColumnDefinition();

            grid.ColumnDefinitions.Add(col1);
            grid.ColumnDefinitions.Add(col2);

            var textBlock = new TextBlock()
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Left,
                TextWrapping = TextWrapping.Wrap,
                TextTrimming = TextTrimming.WordEllipsis,
                IsHitTestVisible = false,
                FontSize = 12,
                Foreground = Brushes.Black,
                Text = title
            };

            grid.Children.Add(textBlock);

            this.Content = grid;
            return grid;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves all refresh flags false, so the parameterless UpdateReport asks for no page,
        /// component or grid refresh.
        /// </summary>
        internal ElledorProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName)
        {
            this.propertyGrid = propertyGrid;
            this.objs = objs;
            this.propertyName = propertyName;
        }

        internal ElledorProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid)
        {
            this.propertyGrid = propertyGrid;
            this.objs = objs;
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
        }
        #endregion

        #region SubClasses
        protected delegate void ExpanderMethod(StackPanel expanderContent);
        protected delegate void UpdateDelegate();
        /// <summary>
        /// Bundles a property name, a value, an optional font or brush and an update callback;
        /// InvokeUpdate runs the callback only when one was given.
        /// </summary>
        private struct propHelper
        {
            #region Fields
            public string propName;
            public object value;
            public System.Drawing.Font font;
            public ElledorBrush brush;
            public UpdateDelegate method;
            #endregion

            #region Methods
            public void InvokeUpdate()
            {
                if (this.method != null)
                    this.method.Invoke();
            }
            #endregion

            #region Constructors
            public propHelper(UpdateDelegate method, object value, string propName)
            {
                this.value = value;
                this.propName = propName;
                this.method = method;
                // Each constructor assigns every field, as a struct constructor must, and sets the
                // font or brush it does not take to null.
                this.font = null;
                this.brush = null;
            }

            public propHelper(UpdateDelegate method, object value, string propName, System.Drawing.Font font)
            {
                this.value = value;
                this.propName = propName;
                this.font = font;
                this.method = method;
                this.brush = null;
            }

            public propHelper(UpdateDelegate method, object value, string propName, ElledorBrush brush)
            {
                this.value = value;
                this.propName = propName;
                this.brush = brush;
                this.method = method;
                this.font = null;
            }
            #endregion
        }
        #endregion
    }
}
