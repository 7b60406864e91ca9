/*
 * Builds a throwaway tag database for editor tests and returns its path. The new folder holds
 * tags.json, with groups nested two deep, plus device.json, logmodel.json and comment.json. The
 * device strings on the tags, PLC1.ST1 and PLC1.ST2, name the device and stations that device.json
 * declares.
 */
using System;
using System.IO;

namespace Tests.TDBEditor
{
    /// <summary>
    /// A small tag database with nested groups, and the device, log model and comment files
    /// beside it, in a new folder.
    /// </summary>
    static class TdbFiles
    {
        public static string Create()
        {
            // A fresh GUID-named folder under the temp path keeps each call's files apart from
            // every other call's.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // Tree: AREA1 holds PUMP_RUN and the group TANK, which holds PUMP_LEVEL. MESSAGE sits
            // at the top level beside AREA1, so the file mixes group and leaf entries at two
            // depths.
            File.WriteAllText(Path.Combine(folder, "tags.json"), @"{ ""key"": """", ""version"": 1, ""tags"": [
  { ""uuid"": ""g1"", ""name"": ""AREA1"", ""type"": ""group"", ""tableGroup"": false, ""tags"": [
    { ""uuid"": ""d1"", ""name"": ""PUMP_RUN"", ""type"": ""digital"", ""initValue"": false, ""device"": ""PLC1.ST1"", ""address"": ""M100"", ""description"": ""pump running"" },
    { ""uuid"": ""g2"", ""name"": ""TANK"", ""type"": ""group"", ""tableGroup"": false, ""tags"": [
      { ""uuid"": ""a1"", ""name"": ""PUMP_LEVEL"", ""type"": ""analog"", ""dataType"": ""FLOAT"", ""engMax"": 100, ""engMin"": 0, ""initValue"": 0, ""deadBand"": 0, ""setScale"": false, ""device"": ""PLC1.ST2"", ""address"": ""D10"" } ] } ] },
  { ""uuid"": ""s1"", ""name"": ""MESSAGE"", ""type"": ""string"", ""length"": 40, ""description"": ""operator text"" } ] }");
            File.WriteAllText(Path.Combine(folder, "device.json"), @"{ ""devices"": [ { ""name"": ""PLC1"", ""protocol"": ""modbus"", ""stations"": [ { ""name"": ""ST1"" }, { ""name"": ""ST2"" } ] } ] }");
            File.WriteAllText(Path.Combine(folder, "logmodel.json"), @"{ ""models"": [ { ""name"": ""hourly"" }, { ""name"": ""cimon_report"" } ] }");
            // Comment texts are nested by id inside the single group "Pumps".
            File.WriteAllText(Path.Combine(folder, "comment.json"), @"{ ""groups"": [ { ""id"": ""1"", ""name"": ""Pumps"", ""comments"": { ""1"": { ""1"": ""Pump failed"" }, ""2"": { ""1"": ""Pump"", ""2"": ""overload"" } } } ] }");
            return folder;
        }
    }
}
