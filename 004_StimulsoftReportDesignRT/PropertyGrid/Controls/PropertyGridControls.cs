namespace Stimulsoft.Report.Design.RT.PropertyGrid.Controls
{
	#region PropertyGridButton
	internal sealed class PropertyGridButton : Windows.UI.Xaml.Controls.Button
    {
        #region Constructor
        public PropertyGridButton()
        {
        }
        #endregion
    }
	#endregion

	#region PropertyGridExpander
	#region State = CommonStates
	[Windows.UI.Xaml.TemplateVisualState(Name = "Expanded", GroupName = "CommonStates")]
	[Windows.UI.Xaml.TemplateVisualState(Name = "Collapsed", GroupName = "CommonStates")]
	#endregion
	internal sealed class PropertyGridExpander : Windows.UI.Xaml.Controls.Control
	{
		#region Dependency Properties
		#region Header
		public static readonly Windows.UI.Xaml.DependencyProperty HeaderProperty =
			Windows.UI.Xaml.DependencyProperty.Register(
				"Header",					// .NET property name
				typeof(string),				// .NET property type
				typeof(PropertyGridExpander),	// .NET property owner type
				null);		// no change handler
		
		public string Header
		{
			get { return (string) GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}
		#endregion

		#region Content
		public static readonly Windows.UI.Xaml.DependencyProperty ContentProperty =
			Windows.UI.Xaml.DependencyProperty.Register(
				"Content",					// .NET property name
				typeof(object),				// .NET property type
				typeof(PropertyGridExpander),	// .NET property owner type
				new Windows.UI.Xaml.PropertyMetadata(null, OnContentChanged));
		
		public object Content
		{
			get { return this.GetValue(ContentProperty); }
			set { this.SetValue(ContentProperty, value); }
		}
		#endregion

		#region IsExpandedProperty
		public static readonly Windows.UI.Xaml.DependencyProperty IsExpandedProperty =
			Windows.UI.Xaml.DependencyProperty.Register(
				"IsExpanded",					// .NET property name
				typeof(bool),					// .NET property type
				typeof(PropertyGridExpander),	// .NET property owner type
				new Windows.UI.Xaml.PropertyMetadata(false, OnExpandedChanged));

		public bool IsExpanded
		{
			get { return (bool)GetValue(IsExpandedProperty); }
			set { SetValue(IsExpandedProperty, value); }
		}
		#endregion
		#endregion

		#region Fields
		private Windows.UI.Xaml.Controls.ContentPresenter _expandSite;
		private Windows.UI.Xaml.Controls.Primitives.ToggleButton _headerSite;

		// The expander's look: its header (a toggle button) above the content it shows when expanded.
		private const string TemplateXaml =
			"<ControlTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" " +
			"xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" TargetType=\"Control\">" +
			"<StackPanel><ToggleButton x:Name=\"HeaderSite\" HorizontalAlignment=\"Stretch\" HorizontalContentAlignment=\"Left\"/>" +
			"<ContentPresenter x:Name=\"ExpandSite\" Visibility=\"Collapsed\"/></StackPanel></ControlTemplate>";
		internal bool IsExpanderValue = false;

		#region PropertyGridExpanderBuildType
		internal bool IsBuild;
		internal Report.RT.PropertyGrid.IElledorPropertyObject[] BuildProperties = null;
		internal Report.RT.PropertyGrid.ElledorPropertyEventId[] BuildEvents = null;
		internal object[] Objs = null;
		internal ElledorPropertyGrid PropertyGrid = null;
		#endregion
		#endregion

		#region Public Event
		public event System.EventHandler ExpandedChanged;
		#endregion
		
		// This method is called by the Xaml platform whenever the
		// framework call ApplyTempate to elicit, from this instance, a new
		// visual representation.
		protected override void OnApplyTemplate()
		{
			// get access to the content presenter in the current style
			_expandSite = this.GetTemplateChild("ExpandSite") as Windows.UI.Xaml.Controls.ContentPresenter;
			_expandSite.Content = this.Content;
			_expandSite.Visibility = this.IsExpanded ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;
			_headerSite = this.GetTemplateChild("HeaderSite") as Windows.UI.Xaml.Controls.Primitives.ToggleButton;
			_headerSite.Content = this.Header;
			_headerSite.IsChecked = this.IsExpanded;
			_headerSite.Click += (sender, e) => this.IsExpanded = _headerSite.IsChecked.GetValueOrDefault();
			
			UpdateVisualState();
			if (IsExpanderValue) IsExpanded = true;
		}
		
		private void UpdateVisualState()
		{
			Windows.UI.Xaml.VisualStateManager.GoToState(this, IsExpanded ? "Expanded" : "Collapsed", true);
		}
		
		private static void OnExpandedChanged(Windows.UI.Xaml.DependencyObject d, Windows.UI.Xaml.DependencyPropertyChangedEventArgs e)
		{
			// when this method is invoked, d is current instance (this) because the
			// property being changed is registered to this type (i.e. this type "owns" the
			// property, so it invokes this callback method.)
			
			PropertyGridExpander me = (PropertyGridExpander)d; // this.
			if (me._headerSite != null) me._headerSite.IsChecked = (bool)e.NewValue;
			if (me._expandSite != null) me._expandSite.Visibility = (bool)e.NewValue ? Windows.UI.Xaml.Visibility.Visible : Windows.UI.Xaml.Visibility.Collapsed;
			
			me.UpdateVisualState();

			if (me.ExpandedChanged != null) me.ExpandedChanged(me, System.EventArgs.Empty);
		}

		private static void OnContentChanged(Windows.UI.Xaml.DependencyObject d, Windows.UI.Xaml.DependencyPropertyChangedEventArgs e)
		{
			PropertyGridExpander me = (PropertyGridExpander)d;
			if (me._expandSite != null) me._expandSite.Content = e.NewValue;
		}

		#region Constructor
		public PropertyGridExpander()
		{
			this.Template = (Windows.UI.Xaml.Controls.ControlTemplate)Windows.UI.Xaml.Markup.XamlReader.Load(TemplateXaml);
		}
		#endregion
	}
	#endregion
}
