#region Using directives



using Color = Windows.UI.Color;
using Colors = Windows.UI.Colors;
#endregion			


namespace Stimulsoft.Base.Drawing
{
	/// <summary>
	/// A single-color fill. Equals compares only the color.
	/// </summary>
	public sealed class ElledorSolidBrush: ElledorBrush
	{
		#region Properties
		private Windows.UI.Color color;
		/// <summary>
		/// Gets or sets a Color structure that represents the color of this ElledorSolidBrush object.
		/// </summary>
		[Stimulsoft.Base.Serializing.ElledorSerializable()]
		public Color Color
		{
			get
			{
				return color;
			}
			set
			{
				color = value;
			}
		}
		#endregion

		#region Methods
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Null, or a brush of any other type, never equals this one.
		/// </summary>
		public override bool Equals(object obj)
		{
			ElledorSolidBrush brush = obj as ElledorSolidBrush;
			if (brush == null)return false;

			return this.color == brush.color;
		}
		#endregion
		

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the ElledorSolidBrush class with a transparent color.
		/// </summary>
		public ElledorSolidBrush() 
		{
			// The default color is fully transparent, so an unset brush paints nothing visible.
			this.color = Colors.Transparent;
		}

		/// <summary>
		/// Initializes a new instance of the ElledorSolidBrush class with the specified Color.
		/// </summary>
		/// <param name="color">A Color structure that represents the color of this ElledorSolidBrush object.</param>
		public ElledorSolidBrush(Color color) 
		{
			this.color = color;
		}
		#endregion
	}
}
