/*
 * Data holder for a two-color brush with angle, focus and scale. Every constructor chains into the
 * five-argument one, so the field initializers for Focus and Scale are always overwritten, by
 * default with 0.5 and 1.
 */
namespace Stimulsoft.Base.Drawing
{
	public sealed class ElledorGlareBrush : ElledorBrush
    {        
        #region Properties.Fields.Public	
		public Windows.UI.Color StartColor;
		public Windows.UI.Color EndColor;
		public double Angle;
		public float Focus = 0.5f;
		public float Scale = 1f;
		#endregion
	
        #region Constructors  
		public ElledorGlareBrush()
			: this(Windows.UI.Colors.Black, Windows.UI.Colors.White, 0d)
        {
        }

        public ElledorGlareBrush(Windows.UI.Color startColor, Windows.UI.Color endColor, double angle)
			: this(startColor, endColor, angle, 0.5f, 1f)
        {
        } 
		
		public ElledorGlareBrush(Windows.UI.Color startColor, Windows.UI.Color endColor, double angle, float focus, float scale)
        {
			StartColor = startColor;
			EndColor = endColor;
			Angle = angle;
			Focus = focus;
			Scale = scale;
		}
		#endregion
	}
}
