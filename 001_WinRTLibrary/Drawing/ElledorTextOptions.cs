using System.Drawing;
using System.Drawing.Text;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The options of drawing a text: tabs, hot-key prefix, trimming, line limit and direction.
    /// </summary>
    public class ElledorTextOptions : IElledorCloneable
    {
        #region Properties
        public float DistanceBetweenTabs { get; set; } = 20f;

        public float FirstTabOffset { get; set; } = 40f;

        /// <summary>
        /// With HotkeyPrefix.None an '&amp;' is drawn as itself.
        /// </summary>
        public HotkeyPrefix HotkeyPrefix { get; set; } = HotkeyPrefix.None;

        public StringTrimming Trimming { get; set; } = StringTrimming.None;

        /// <summary>
        /// Gets or sets whether only whole lines are shown.
        /// </summary>
        public bool LineLimit { get; set; }

        public bool RightToLeft { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Every property is a float, an enum or a bool, so the copy is independent of this one.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }
}
