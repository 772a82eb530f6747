/*
 * Holds a reference to the designer control and shows a message in its label; Show turns each <br>
 * in the text into a Windows line break.
 */
using Stimulsoft.Base;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Report.Design.RT
{
    internal sealed partial class ElledorSpecialLockedControl : UserControl
    {
        #region Fields
        internal ElledorDesignerControl designerControl;
        #endregion

        public ElledorSpecialLockedControl()
        {
            this.InitializeComponent();
        }

        internal void Show(string message)
        {
            string newLine = "\r\n";
            // Example: "Report locked<br>Read only" appears as two lines in labelMessage.
            labelMessage.Text = message.Replace("<br>", newLine);
        }
    }
}
