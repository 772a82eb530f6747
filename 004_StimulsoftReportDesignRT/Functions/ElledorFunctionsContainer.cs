/*
 * Loads function descriptions from per-category XML resources into ElledorFunctions on demand,
 * loading each of the six known categories at most once. LoadFunctionCategoryAsync checks a static
 * flag for the category and returns early if it is set; otherwise it opens the resource file,
 * hands the stream to LoadFunctionsFromXml and then sets the flag. LoadFunctionsFromXml collects
 * element values into locals and registers one function on each closing Function element. Collect
 * clears the registered functions and resets every flag, so the next request for any category
 * reads its file again.
 */
using System.Collections.Generic;
using System.Xml;
using System;
using System.IO;
using System.Threading.Tasks;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.Functions
{
	/// <summary>
	/// Describes a class which handles a container for function categories.
	/// </summary>
	internal static class ElledorFunctionsContainer
	{
		#region Fields
		/// <summary>
		/// Resource path template; {0} is the category name with spaces removed, so "Print State"
		/// resolves to FunctionsPrintState.xml.
		/// </summary>
		private const string Path = "Stimulsoft.Report.Design.RT\\Functions\\Functions{0}.xml";
	    
        /// <summary>
        /// One flag per category, set only after that category's file has been parsed without an
        /// exception and cleared by Collect.
        /// </summary>
        static bool LoadedDateCategory;
        static bool LoadedMathCategory;
        static bool LoadedPrintStateCategory;
        static bool LoadedProgrammingShortcutCategory;
        static bool LoadedStringsCategory;
        static bool LoadedTotalsCategory;
		#endregion

		#region Methods
		public static void Collect()
		{
			// The function collection is cleared only when it exists; the flags below are reset in
			// either case.
			if (ElledorFunctions.functions != null)ElledorFunctions.functions.Clear();
		    LoadedDateCategory = false;
		    LoadedMathCategory = false;
		    LoadedPrintStateCategory = false;
            LoadedProgrammingShortcutCategory = false;
		    LoadedStringsCategory = false;
		    LoadedTotalsCategory = false;

		}

		/// <summary>
		/// Display names as shown to the user; some contain spaces that LoadFunctionCategoryAsync
		/// strips before matching and building the file name.
		/// </summary>
		internal static string[] GetFunctionCategories()
		{
			return new string[]
				{
					"Date", 
					"Math", 
					"Print State",
					"Programming Shortcut",
					"Strings",
					"Totals"
				};
		}

		/// <summary>
		/// Loads all functions from specified xml file.
		/// </summary>
		internal static async Task<string> LoadFunctionCategoryAsync(string category)
		{
            // Removing spaces makes display names such as "Programming Shortcut" match the case
            // labels below and the resource file names.
            category = category.Replace(" ", string.Empty);

		    // A category that is already loaded returns null at once, just like a successful load.
		    // A name outside the six cases has no flag, so it is neither skipped here nor marked
		    // as loaded below.
		    switch (category)
		    {
                case "Date":
                    if (LoadedDateCategory)return null;
                    break;

                case "Math":
                    if (LoadedMathCategory)return null;
                    break;

                case "PrintState":
                    if (LoadedPrintStateCategory)return null;
                    break;

                case "ProgrammingShortcut":
                    if (LoadedProgrammingShortcutCategory)return null;
                    break;

                case "Strings":
                    if (LoadedStringsCategory)return null;
                    break;

                case "Totals":
                    if (LoadedTotalsCategory)return null;
                    break;
		    }

			var file = await Helper.RT.ResourcesHelper.ElledorResourcesStorageHelper.LoadResourceFileAsync(string.Format(Path, category));
			// A missing resource is reported by returning a message string rather than by
			// throwing, so a non-null result means failure.
			if (file == null)
				return string.Format("Can't find xml file with function descriptions 'Functions{0}.xml' in resources", category);

		    using (var stream = await file.OpenStreamForReadAsync())
		    {
		        // The flag is set only after parsing finishes, so if the parser throws, the
		        // category stays unloaded and a later call reads the file again.
		        LoadFunctionsFromXml(stream);
		        
		        switch (category)
		        {
                    case "Date":
                        LoadedDateCategory = true;
		                break;

                    case "Math":
                        LoadedMathCategory = true;
		                break;

                    case "PrintState":
                        LoadedPrintStateCategory = true;
		                break;

                    case "ProgrammingShortcut":
                        LoadedProgrammingShortcutCategory = true;
		                break;

                    case "Strings":
                        LoadedStringsCategory = true;
		                break;

                    case "Totals":
                        LoadedTotalsCategory = true;
		                break;
		        }
		    }

		    // Null signals success, or that the category had already been loaded.
		    return null;
		}

        /// <summary>
        /// Walks the XML as a flat stream of elements. Each field of the current function is
        /// overwritten as its element appears, and the whole function is emitted when the Function
        /// end tag is reached.
        /// </summary>
        private static void LoadFunctionsFromXml(Stream stream)
		{
			var reader = XmlReader.Create(stream);

			string category = string.Empty;
			string group = string.Empty;
			string name = string.Empty;
			string description = string.Empty;
			var type = default(Type);
			var returnType = default(Type);
			string returnDescription = string.Empty;
			// The argument lists fill in document order, so the type, name and description at the
			// same index describe the same argument.
			var argumentTypes = new List<Type>();
			var argumentNames = new List<string>();
			var argumentDescriptions = new List<string>();

			// Consumes the root element's start tag so the loop begins inside it.
			reader.ReadStartElement();
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Whitespace)continue;

				if (reader.NodeType == XmlNodeType.Element)
				{
					switch (reader.Name)
					{
						case "Category":
							// The category comes from the Category element's first attribute
							// rather than its text. It is not reset after each function, so it
							// applies to every following function until the next Category element.
							category = reader.GetAttribute(0);
							break;
	
						case "Group":
							group = reader.ReadElementContentAsString();
							break;
	
						case "Name":
							name = reader.ReadElementContentAsString();
							break;
	
						case "Description":
							description = reader.ReadElementContentAsString();
							break;
	
						case "TypeOfFunction":
							var typeText = reader.ReadElementContentAsString();
							// The text "IsNull" marks a function with no owning type. Any other
							// text that cannot be resolved aborts the whole parse with an
							// exception naming the function.
							if (typeText != "IsNull")
							{
								type = ElledorTypeFinder.GetType(typeText);
								if (type == null)
									throw new Exception(string.Format("Function Xml Parser: {0}, Type {1} is not founded!", name, typeText));
							}
							else type = null;
							break;

						case "ReturnType":
							returnType = ElledorTypeFinder.GetType(reader.ReadElementContentAsString());
							break;

						case "ReturnDescription":
							returnDescription = reader.ReadElementContentAsString();
							break;

						case "ArgumentType":
							argumentTypes.Add(ElledorTypeFinder.GetType(reader.ReadElementContentAsString()));
							break;

						case "ArgumentName":
							argumentNames.Add(reader.ReadElementContentAsString());
							break;

						case "ArgumentDescription":
							argumentDescriptions.Add(reader.ReadElementContentAsString());
							break;
					}
				}
				else if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == "Function"))
				{
					// The lists are copied into arrays because they are cleared and reused for the
					// next function.
					var types = argumentTypes.ToArray();
					var names = argumentNames.ToArray();
					var descriptions = argumentDescriptions.ToArray();

					// A function with no type is registered under typeof(object), and its
					// UseFullPath is switched off.
					if (type == null)
					{
						ElledorFunctions.AddFunction(category, group, name, description, typeof(object), returnType, returnDescription, types, names, descriptions).UseFullPath = false;
					}
					else
					{
						ElledorFunctions.AddFunction(category, group, name, description, type, returnType, returnDescription, types, names, descriptions);					
					}

					// Resets the per-function state so values from this function cannot leak into
					// the next one; category is deliberately left as it is.
					group = string.Empty;
					name = string.Empty;
					description = string.Empty;
					type = null;
					returnType = null;
					returnDescription = string.Empty;
					argumentTypes.Clear();
					argumentNames.Clear();
					argumentDescriptions.Clear();
				}
			}
		}
		#endregion
	}
}
