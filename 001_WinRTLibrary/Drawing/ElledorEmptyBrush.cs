/*
 * Brush with no data: any two ElledorEmptyBrush instances are Equals, while null or any other type
 * is not.
 */
namespace Stimulsoft.Base.Drawing
{
	public sealed class ElledorEmptyBrush : ElledorBrush
	{
		#region Methods.override
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override bool Equals (object obj)
		{
			ElledorEmptyBrush sib = obj as ElledorEmptyBrush;
			if (sib == null) return false;

			return true;
		}
		#endregion
	}
}
