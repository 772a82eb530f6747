/*
 * Brush described by one color, a hatch flag and a blend factor. Its three public properties are
 * marked ElledorSerializable, and Equals compares all three fields exactly.
 */
using Stimulsoft.Base.Serializing;
using System;

namespace Stimulsoft.Base.Drawing
{
	public sealed class ElledorGlassBrush : ElledorBrush
    {
        #region Properties.Fields.Private	
        /// <summary>
        /// The default 255,192,192,192 is the same ARGB value as ElledorColors.Silver (0xFFC0C0C0).
        /// </summary>
        private Windows.UI.Color color = Windows.UI.Color.FromArgb(255, 192, 192, 192);		
        private bool drawHatch = true;		
        private float blend = 0.2f;		
		#endregion
		
		#region Properties
		[ElledorSerializable]
        public Windows.UI.Color Color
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

        [ElledorSerializable]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool DrawHatch
        {
            get
            {
                return drawHatch;
            }
            set
            {
                drawHatch = value;
            }
        }

		[System.ComponentModel.DefaultValueAttribute(0.2f)]
        [ElledorSerializable]
        public float Blend
        {
            get
            {
                return blend;
            }
            set
            {
				// Both ends are inclusive, so 0 and 1 are accepted. NaN fails both comparisons and
				// throws as well.
				if (value >= 0 && value <= 1)
					blend = value;
				else 
					throw new ArgumentOutOfRangeException("Value must be in range between 0 and 1.");
            }
        }		
        #endregion

        #region Constructors  
        public ElledorGlassBrush()
        {
            this.color = Windows.UI.Color.FromArgb(255, 192, 192, 192);
            this.drawHatch = true;
            this.blend = 0.2f;
        }

        public ElledorGlassBrush(Windows.UI.Color color, bool drawHatch, float blend)
        {
            this.color = color;
            this.drawHatch = drawHatch;
            this.blend = blend;
        }
        #endregion

		#region Methods.override
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override bool Equals (object obj)
		{
			ElledorGlassBrush sib = obj as ElledorGlassBrush;
			if (sib == null) return false;

			// Floats are compared with exact equality, so blends differing only in the last bit
			// make two brushes unequal.
			if (this.color != sib.color) return false;
			if (this.drawHatch != sib.drawHatch) return false;
			if (this.blend != sib.blend) return false;
			
			return true;
		}
        #endregion
    }
}
