/*
 * Two-color gradient brush with an angle, exposed through ElledorSerializable properties. Equals
 * compares the angle and both colors. The ShouldSerialize methods mark each value worth storing
 * only when it differs from the parameterless constructor's defaults: Black, White and 0.
 */
using Stimulsoft.Base.Serializing;
namespace Stimulsoft.Base.Drawing
{
    public sealed class ElledorGradientBrush : ElledorBrush
    {
        #region Properties.Fields.Private
        private Windows.UI.Color startColor;
        private Windows.UI.Color endColor;
        private double angle;
        #endregion

        #region Properties
        [ElledorSerializable]
        public Windows.UI.Color StartColor
        {
            get
            {
                return startColor;
            }
            set
            {
                startColor = value;
            }
        }
        [ElledorSerializable]
        public Windows.UI.Color EndColor
        {
            get
            {
                return endColor;
            }
            set
            {
                endColor = value;
            }
        }

        [ElledorSerializable]
        public double Angle
        {
            get
            {
                return angle;
            }
            set
            {
                angle = value;
            }
        }
        #endregion

        #region Constructors  
        public ElledorGradientBrush()
        {
            this.startColor = Windows.UI.Colors.Black;
            this.endColor = Windows.UI.Colors.White;
            this.angle = 0;
        }

        public ElledorGradientBrush(Windows.UI.Color startColor, Windows.UI.Color endColor, double angle)
        {
            this.startColor = startColor;
            this.endColor = endColor;
            this.angle = angle;
        }
        #endregion

        #region Methods.override
      public override int GetHashCode()
      {
         return base.GetHashCode ();
      }

      public override bool Equals (object obj)
      {
         var sib = obj as ElledorGradientBrush;
         if (sib == null)
            return false;

         // Doubles are compared with exact equality, so 0.0 and −0.0 count as equal, while a NaN
         // angle makes a brush unequal even to itself.
         if (this.angle != sib.angle)
            return false;
         if (this.endColor != sib.endColor)
            return false;
         return this.startColor == sib.startColor;
      }
        #endregion

        #region Methods.ShouldSerialize
        /// <summary>
        /// Follows the ShouldSerialize{Property} naming convention used by reflection-based
        /// serializers. It returns false for Black, the parameterless constructor's start color.
        /// </summary>
        private bool ShouldSerializeStartColor()
        {
            return startColor != Windows.UI.Colors.Black;
        }

        /// <summary>
        /// Returns false for White, the default end color.
        /// </summary>
        private bool ShouldSerializeEndColor()
        {
            return endColor != Windows.UI.Colors.White;
        }

        /// <summary>
        /// Returns false for an angle of exactly 0, the default. Any other value, even a tiny one,
        /// is reported for storing.
        /// </summary>
        private bool ShouldSerializeAngle()
        {
            return angle != 0d;
        }
        #endregion
    }
}
