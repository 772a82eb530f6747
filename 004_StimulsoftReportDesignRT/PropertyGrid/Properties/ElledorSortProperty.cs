/*
 * Shows a band's sort list as a caption reading either Sort or NoSort, and opens the band page to
 * edit it. The handler navigates to ElledorBandPage with the designer, the first selected object,
 * this property itself and the number 3. EditingComplete, the member this type provides for
 * IElledorEditingCompleteSupportProperty, recomputes the caption from the current Sort value. It
 * runs at construction and on UpdateProperty.
 */
using System;
using System.Reflection;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.ShapeTypes;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.TextFormats;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.RT.PropertyGrid;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorSortProperty : ElledorProperty, IElledorEditingCompleteSupportProperty
    {
        #region Handler events
        private readonly ElledorEditorToggleButton editorButton;
        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            // Reset before navigating so the toggle acts as a push button and raises Checked again
            // on the next press.
            this.editorButton.IsChecked = false;
            ElledorDesignerControl designer = (ElledorDesignerControl)this.propertyGrid.DesignerControl;
            object[] parameters = new object[] { designer, objs[0], this, 3};
            designer.Navigate(typeof(ElledorBandPage), parameters);
        }
        #endregion

        #region IElledorEditingCompleteSupportProperty
        public void EditingComplete()
        {
            if (this.objs.Length == 1)
            {
                Type type = this.objs[0].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                // The 'as' cast gives null when the value is not a string array, and that case is
                // treated the same as an empty list.
                string[] sort = pi.GetValue(this.objs[0], null) as string[];
                if (sort != null && sort.Length > 0)
                {
                    this.editorButton.Content = "[" + ElledorLocalization.Get("PropertyMain", "Sort") + "]";
                    return;
                }
            }
            // This line is reached for a multi-selection as well as for a single object with no
            // entries. For example, two bands that each have sort entries still read NoSort.
            this.editorButton.Content = "[" + ElledorLocalization.Get("FormBand", "NoSort") + "]";
        }
        #endregion

        #region Methods
        public override void UpdateProperty()
        {
            EditingComplete();
        }

        public ElledorSortProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "Sort")
        {
            Grid grid = CreateGrid();
            this.editorButton = new ElledorEditorToggleButton();
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);

            grid.Children.Add(this.editorButton);
            EditingComplete();
        }
#endregion
    }
}
