/*
 * Lets any code element be tagged with ElledorEngineVersion values, read back later through
 * reflection.
 */
namespace Stimulsoft.Report.Engine
{
    /// <summary>
    /// AllowMultiple lets one element carry several versions at once.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.All, AllowMultiple = true, Inherited = true)]
	public class ElledorEngineAttribute : System.Attribute
	{
		public readonly ElledorEngineVersion Version;

		public ElledorEngineAttribute(ElledorEngineVersion version)
		{
			Version = version;
		}
	}
}
