using System;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using System.CodeDom.Compiler;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Controls
{
	internal sealed class ElledorBrushEditorWindow : ElledorWindow, IComponentConnector
	{
        #region Fields
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private PropertyGridBrushControl brushControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorWindowNavigationLeftButton buttonOK;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorWindowNavigationLeftButton buttonCancel;
        #endregion

		#region Methods
		private ElledorBrushEditorWindow()
		{
			this.InitializeComponent();

			if (DesignMode.DesignModeEnabled) return;
			
			this.Title = ElledorLocalization.Get("PropertyMain", "Brush");
            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
		}
		#endregion
		
		#region Properties
        internal static ElledorBrushEditorWindow DefaultBrushEditorWindow
        {
            get
            {
                if (defaultBrushEditorWindow == null)
                    defaultBrushEditorWindow = new ElledorBrushEditorWindow();

                return defaultBrushEditorWindow;
            }
        }

        internal static void Collect()
        {
            defaultBrushEditorWindow = null;
        }

        private static ElledorBrushEditorWindow defaultBrushEditorWindow = null;
		#endregion

		#region Properties
		public ElledorBrush Brush
		{
			get
			{
				return this.brushControl.Brush;
			}
			set
			{
				this.brushControl.Brush = value;
			}
		}		
		#endregion

	    #region EventHandlers
		private void ButtonOKClick(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void ButtonCancelClick(object sender, RoutedEventArgs e)
		{			
			this.Close();
		}		
		#endregion

        #region InitializeComponent method
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            Windows.UI.Xaml.Application.LoadComponent(this, new System.Uri("ms-appx:///Stimulsoft.Report.Design.RT/PropertyGrid/Controls/ElledorBrushEditorWindow.xaml"), ComponentResourceLocation.Nested);
            #region Assigning Names to Events
            this.brushControl = (PropertyGridBrushControl)this.FindName("brushControl");
            this.buttonOK = (ElledorWindowNavigationLeftButton)this.FindName("buttonOK");
            this.buttonCancel = (ElledorWindowNavigationLeftButton)this.FindName("buttonCancel");
            #endregion
        }
        #endregion

        #region IComponentConnector.Connect method
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ButtonOKClick;
                    break;
                case 2:
                    ((Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ButtonCancelClick;
                    break;
            }
            this._contentLoaded = true;
        }
        #endregion

        #region Fields
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private bool _contentLoaded;
        #endregion
    }
}
