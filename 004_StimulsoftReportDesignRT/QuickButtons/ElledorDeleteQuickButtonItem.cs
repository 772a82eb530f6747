/*
 * Quick button that deletes the current selection through the designer's clipboard actions. It is
 * made visible at construction instead of starting collapsed like the other buttons, and it
 * ignores the selected component.
 */
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using System;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;

using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.QuickButtons;
using Windows.UI.Xaml;

namespace Stimulsoft.Report.Design.RT.QuickButtons
{
    internal sealed class ElledorDeleteQuickButtonItem : ElledorQuickButtonItem
    {        
        #region Properties
        public override string ImageName => "Delete.png";
        #endregion

        #region Methods

        /// <summary>
        /// Left empty, so the button's visibility does not change with the selected component.
        /// </summary>
        public override void ApplyNewComponent(ElledorComponent comp)
        {            
        }

        public override void Localize()
        {
            Stimulsoft.Controls.RT.ElledorRTToolTipService.SetToolTip(this.quickButton, ElledorLocalization.GetEx("MainMenu", "menuEditDelete", 0));
        }

        /// <summary>
        /// Declared async void because it is an event handler: the click handler returns at the
        /// first await, and the delete finishes later.
        /// </summary>
        protected override async void QuickButtonClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Clipboard.InvokeDeleteAsync(this.designerControl);
        }
        #endregion

        #region Constructors
        public ElledorDeleteQuickButtonItem(ElledorDesignerControl designerControl) : base(designerControl)
        {
            this.quickButton.Visibility = Windows.UI.Xaml.Visibility.Visible;
        }
        #endregion
    }
}
