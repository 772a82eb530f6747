using System.Reflection;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The copy of a brush that an editor changes without changing the brush it was given.
    /// </summary>
    public static class ElledorBrushClone
    {
        #region Fields
        private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        #endregion

        #region Methods
        extension(ElledorBrush brush)
        {
            /// <summary>
            /// Returns a copy of the brush (a brush holds only colours and values).
            /// </summary>
            public object Clone()
            {
                return memberwiseClone.Invoke(brush, null);
            }
        }
        #endregion
    }
}
