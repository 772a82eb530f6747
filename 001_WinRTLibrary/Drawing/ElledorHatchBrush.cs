#region Using directives

using Windows.UI;

using stdhatch = System.Drawing.Drawing2D.HatchStyle;

#endregion			
namespace Stimulsoft.Base.Drawing
{
	/// <summary>
	/// A hatch fill defined by a style and two colors. These three values are all that Equals
	/// compares.
	/// </summary>
	public sealed class ElledorHatchBrush: ElledorBrush
	{
		#region	Properties

		private Windows.UI.Color backColor;
		/// <summary>
		/// Gets or sets the color of spaces between the hatch lines.
		/// </summary>
		[Stimulsoft.Base.Serializing.ElledorSerializable()]
		public Windows.UI.Color BackColor
		{
			get
			{
				return backColor;
			}
			set
			{
				backColor = value;
			}
		}

		private Windows.UI.Color foreColor;
		/// <summary>
		/// Gets or sets the color of the hatch lines drawn by this ElledorHatchBrush.
		/// </summary>
		[Stimulsoft.Base.Serializing.ElledorSerializable()]
		public Windows.UI.Color ForeColor
		{
			get
			{
				return foreColor;
			}
			set
			{
				foreColor = value;
			}
		}

		private System.Drawing.Drawing2D.HatchStyle style;
		/// <summary>
		/// Gets or sets the hatch style of this ElledorHatchBrush.
		/// </summary>
		[Stimulsoft.Base.Serializing.ElledorSerializable()]
		public stdhatch Style
		{
			get 
			{
				return style;
			}
			set 
			{
				style = value;
			}
		}
		#endregion

		#region Methods
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Null, or any other brush type such as ElledorSolidBrush, never equals a hatch brush.
		/// </summary>
		public override bool Equals(object obj)
		{
			ElledorHatchBrush brush = obj as ElledorHatchBrush;
			if (brush == null)return false;

			if (this.backColor != brush.backColor)return false;
			if (this.foreColor != brush.foreColor)return false;
			if (!this.style.Equals(brush.style))return false;

			return true;
		}
		#endregion
		

		#region Constructors
		/// <summary>
		/// By default the brush draws white backward-diagonal lines on a black background.
		/// </summary>
		public ElledorHatchBrush() 
		{
			this.style = stdhatch.BackwardDiagonal;
			this.backColor = Windows.UI.Colors.Black;
			this.foreColor = Windows.UI.Colors.White;
		}

		/// <summary>
		/// The foreground color comes before the background color in this argument list.
		/// </summary>
		public ElledorHatchBrush(stdhatch style, Windows.UI.Color foreColor, Windows.UI.Color backColor) 
		{
			this.style = style;
			this.foreColor = foreColor;
			this.backColor = backColor;
		}
		#endregion
	}
}
