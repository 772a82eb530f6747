/*
 * Parses property text as a float or a double. If parsing fails, the out value is zero and
 * errorMessage names the property. If it succeeds, errorMessage keeps whatever the caller passed
 * in.
 */
namespace Stimulsoft.Report.Design.RT.Helpers
{
	internal static class ElledorParseValueHelper
	{
		#region Methods
		public static void CheckFloatValue(string text, string propName, out float outValue, ref string errorMessage)
		{
			// This TryParse overload uses the current culture, so the decimal separator follows
			// the user's locale.
			bool result = float.TryParse(text, out outValue);
			if (!result)
			{
				outValue = 0f;
				errorMessage = string.Format("The property value '{0}' is not correct", propName);
			}
		}
		
		public static void CheckDoubleValue(string text, string propName, out double outValue, ref string errorMessage)
		{
			bool result = double.TryParse(text, out outValue);
			if (!result)
			{
				outValue = 0d;
				errorMessage = string.Format("The property value '{0}' is not correct", propName);
			}
		}		
		#endregion
    }
}
