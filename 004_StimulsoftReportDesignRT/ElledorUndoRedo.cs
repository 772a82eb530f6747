/*
 * Turns a report or a single page into a designer-serialized string, paired with a page index, and
 * later loads such a string back into a given object. Before serializing, the images of every view
 * component are gathered into a static save store and applied, and that store is cleared before
 * and after. Loading clears a static boot store, deserializes into the supplied object, and
 * applies the boot store only if no exception was raised. Both methods use static stores, so calls
 * running at the same time would share them.
 */
#region Using directives

using System;
using System.IO;
using System.Text;

using Stimulsoft.Controls;
using Stimulsoft.Report.Viewer;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.Serializing;
using Stimulsoft.Base.Drawing;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Storage.Pickers;
using Windows.Storage;
using Windows.Storage.Streams;

#endregion

namespace Stimulsoft.Report.Design.RT
{
	/// <summary>
	/// Holds one undo or redo snapshot: the serialized text in Value and the page index that was
	/// current when it was taken.
	/// </summary>
	internal sealed class ElledorUndoRedo
	{
		public object Value;

		public int CurrentPage;

		public ElledorUndoRedo(object value, int currentPage)
		{
			this.Value = value;
			this.CurrentPage = currentPage;
		}

		public static async Task<ElledorUndoRedo> CreateURFromObjectAsync(object obj, int currentPage)
		{
			ElledorReport report = obj as ElledorReport;
			ElledorPage page = obj as ElledorPage;
			// Cleared first so that only images from this call's components are applied below.
			ElledorImageConverter.SaveStore.Clear();

			if (report != null)
			{
				foreach (ElledorPage pg in report.Pages)
				{
					var comps = pg.GetComponents();
					foreach (ElledorComponent comp in comps)
					{
						var view = comp as ElledorView;
						if (view != null)
							ElledorImageConverter.SaveStore.Add(view.ImageToDraw);
					}
				}
			}
			else
			{
				// When obj is not a report, it is handled as a page.
				var comps = page.GetComponents();
				foreach (ElledorComponent comp in comps)
				{
					var view = comp as ElledorView;
					if (view != null)
						ElledorImageConverter.SaveStore.Add(view.ImageToDraw);
				}
			}
			await ElledorImageConverter.SaveStore.ApplyAsync();

			ElledorReport parentReport = null;
			// The page's parent report link is removed for serialization and put back right after
			// it.
			if (page != null && page.Report != null)
			{
				parentReport = page.Report;
				page.Report = null;
			}

			ElledorSerializing serializing = new ElledorSerializing(new Stimulsoft.Report.ElledorReportObjectStringConverter());
			StringBuilder sb = new StringBuilder();
			using (TextWriter tw = new StringWriter(sb))
			{
				// CreateObjectFromURAsync reads with the same root name, so the two names must
				// match.
				serializing.Serialize(obj, tw, "ElledorUndoRedo", ElledorSerializeTypes.SerializeToDesigner);
			}
			if (parentReport != null)
				page.Report = parentReport;

			ElledorImageConverter.SaveStore.Clear();
			return new ElledorUndoRedo(sb.ToString(), currentPage);
		}

		public static async Task<object> CreateObjectFromURAsync(ElledorUndoRedo ur, object obj)
		{
			ElledorImageConverter.BootStore.Clear();
			bool errorFlag = false;           
            try
			{ 
				// Value is expected to hold the string from CreateURFromObjectAsync, and the data
				// is loaded into the existing obj.
				using (TextReader tr = new StringReader(ur.Value as string))
				{
					ElledorSerializing serializing = new Stimulsoft.Base.Serializing.ElledorSerializing(new Stimulsoft.Report.ElledorReportObjectStringConverter());
					serializing.Deserialize(obj, tr, "ElledorUndoRedo");

					var report = obj as ElledorReport;
					if (report != null)
					{
						foreach (ElledorPage page in report.Pages)
						{
                            page.ReportUnit = report.Unit;
						}
					}
				}
			}
			catch
			{
				// Any exception is swallowed here. The flag only skips applying the boot store,
				// and obj is still returned, possibly only partly loaded.
				errorFlag = true;
			}

			if (!errorFlag)
				await ElledorImageConverter.BootStore.ApplyAsync();

			// Cleared in both outcomes so that no entries carry over into the next load.
			ElledorImageConverter.BootStore.Clear();
			return obj;
		}
	}
}
