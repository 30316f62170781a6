/*
 * Finds the newest project file in the application's base directory and reads it as
 * gzip-compressed or plain JSON. It deserializes that JSON into the static LoadedProject and
 * copies its generation settings into BridelorCreatorGenerationSettings.Current. Each failure is
 * shown in an error dialog and returns false, so callers only need to check the boolean. Type
 * names in the JSON are resolved through the nested binder.
 */
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using PropertyChanged;
using Bridelor.Core.Dialogs;

namespace Bridelor.Core
{
	public static class BridelorCreatorProjectHandler
	{
		/// <summary>
		/// Gets or sets the current generation settings
		/// </summary>
		public static BridelorCreatorProjectSettings LoadedProject { get; set; }

		/// <summary>
		/// Attempts to load the Bridelor creator project file from the project folder
		/// </summary>
		/// <returns></returns>
		public static bool LoadProjectFromProjectPath()
		{
			string seoProject = string.Empty;

			string[] arrFiles = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory);
			
			try
			{
				// Matches any name ending in seo. When nothing matches, ordered[0] throws on the
				// empty list and the catch reports the missing file. When several match, the one
				// with the latest LastWriteTime is used.
				var files = arrFiles.Where(f => f.EndsWith("seo")).ToList();
				var list = new List<FileInfo>();
				foreach (string fName in files)
				{
					list.Add(new FileInfo(fName));
				}
				List<FileInfo> ordered = list.OrderByDescending(o => o.LastWriteTime).ToList();
				seoProject = ordered[0].FullName;
			}
			catch (Exception)
			{
				MessageBoxError.Show("Bridelor studio project file *.seo not found in HMI directory! App will be closed...", "System error");
				return false;
			}

			if (string.IsNullOrEmpty(seoProject))
			{
				MessageBoxError.Show("Bridelor studio project file *.seo not found in HMI directory! App will be closed...", "System error");
				return false;
			}

			try
			{
				string jsonData = string.Empty;

				try
				{
					// The file is tried as gzip first; a plain JSON file makes decompression fail
					// and falls through to the uncompressed read below.
					using (FileStream fs=File.OpenRead(seoProject))
					{
						using (GZipStream reader = new GZipStream(fs, CompressionMode.Decompress))
						{
							using (StreamReader readStream = new StreamReader(reader))
							{
								jsonData = readStream.ReadToEnd();
							}
						}
					}
				}
				// Mono's GZipStream reports data that is not gzip as an IOException.
				catch (Exception e) when (e is InvalidDataException || e is IOException)
				{
					using (StreamReader readStream = new StreamReader(seoProject))
					{
						jsonData = readStream.ReadToEnd();
					}
				}

				// With TypeNameHandling.All, type names in the JSON decide which classes are
				// created, so each one passes through ProjectTypesBinder. A rejected name throws
				// JsonSerializationException, which ends in the generic read error below.
				LoadedProject = JsonConvert.DeserializeObject<BridelorCreatorProjectSettings>(jsonData, new JsonSerializerSettings
				{
					TypeNameHandling = TypeNameHandling.All,
					SerializationBinder = new ProjectTypesBinder()
				});

				// Publishes the loaded settings as the shared current instance.
				BridelorCreatorGenerationSettings.Current = LoadedProject.GenerationSettings;
			}
			catch (FileNotFoundException)
			{
				MessageBoxError.Show("Bridelor studio project file *.seo not found in HMI directory! App will be closed...", "System error");
				return false;
			}
			catch (Exception ex)
			{
				MessageBoxError.Show("Bridelor studio project file " + Path.GetFileName(seoProject) + " could not be read! App will be closed..." + Environment.NewLine + ex.Message, "System error");
				return false;
			}

			return true;
		}

		/// <summary>
		/// A project file may name only the project's own types, and arrays and collections of
		/// them, so it cannot make the reader create any other type.
		/// </summary>
		class ProjectTypesBinder : Newtonsoft.Json.Serialization.DefaultSerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = base.BindToType(assemblyName, typeName);
				if (!IsProjectType(type))
					throw new JsonSerializationException("The type " + typeName + " is not part of a project.");
				return type;
			}

			/// <summary>
			/// Arrays recurse on their element type, and generic types from namespaces starting
			/// with System.Collections recurse on every type argument. Anything else must be
			/// primitive, be string, or come from the settings class's assembly. For example,
			/// List&lt;int&gt; passes, while Dictionary&lt;string, Uri&gt; fails on Uri.
			/// </summary>
			static bool IsProjectType(Type type)
			{
				if (type.IsArray)
					return IsProjectType(type.GetElementType());
				if (type.IsGenericType && type.Namespace.StartsWith("System.Collections"))
					return type.GetGenericArguments().All(IsProjectType);
				return type.Assembly == typeof(BridelorCreatorProjectSettings).Assembly || type.IsPrimitive || type == typeof(string);
			}
		}
	}
}
