/*
 * Loads the name of each entry under a JSON file's models token into the static LogModels list,
 * which is replaced by a fresh list on each call.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace TDBEditor
{
	public class DataLogger
	{
		public static List<string> LogModels;

		public static void LoadDataLoggerJson (string logmodelFile)
		{
			LogModels = new List<string> ();
			try
			{
				JObject o;
				using (StreamReader sr = File.OpenText (logmodelFile))
				{
					using (var reader = new Newtonsoft.Json.JsonTextReader (sr))
					{
						o = (JObject) JToken.ReadFrom (reader);
					}
				}
				foreach (var model in o.SelectToken("models"))
				{
					LogModels.Add (model ["name"].ToString());
				}
				// Remove these, deprecated report models
				LogModels.Remove("cimon_report");
			}
			catch (Exception ex)
			{
				// Errors are only traced; LogModels keeps any names added before the failure.
				Trace.WriteLine ("LoadDataLoggerJson exception - " + ex.Message);
			}
		}
	}
}
