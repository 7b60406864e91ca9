/*
 * Checks the tag database model without the editor window. It covers reading and writing the JSON
 * file, parsing tab-separated tag rows, searching and removing in the group tree, building the
 * table rows the editor shows, the device, log model and comment loaders, and the reader for
 * length-prefixed strings. Data comes from the folder made by TdbFiles.Create, which holds
 * tags.json, device.json, logmodel.json and comment.json, or from objects built in place. The
 * loaders fill static lists, and a load replaces what an earlier one left: loading a missing
 * device file leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TDBEditor;
using Xunit;

namespace Tests.TDBEditor
{
    [Collection("Forms")]
    public class ModelTests
    {
        static string Write(string text)
        {
            // Path.GetTempFileName creates an empty file and returns its path; the file is then
            // overwritten with the given text.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void ReadJsonDataPicksSubtypesLinksParentsAndGivesNullForBadFiles()
        {
            Database db = Database.ReadJsonData(Path.Combine(TdbFiles.Create(), "tags.json"));
            // In tags.json the first root entry is AREA1, holding PUMP_RUN and then TANK; the
            // second is MESSAGE. Each entry is read into the subtype its type names.
            var area = (Database.GroupTag)db.tags[0];
            var tank = (Database.GroupTag)area.tags[1];
            Assert.IsType<Database.DigitalTag>(area.tags[0]);
            Assert.IsType<Database.AnalogTag>(tank.tags[0]);
            Assert.IsType<Database.StringTag>(db.tags[1]);
            // Reading sets each tag's group to the group that lists it; entries in the root list
            // get null.
            Assert.Same(tank, tank.tags[0].group);
            Assert.Same(area, tank.group);
            Assert.Null(db.tags[0].group);
            // A tag with device and address is real unless its entry says otherwise.
            Assert.True(((Database.DigitalTag)area.tags[0]).isRealTag);
            // Round trips through JsonConvert keep isRealTag true on analog and string tags that
            // have a device and an address.
            Assert.True(JsonConvert.DeserializeObject<Database.AnalogTag>(JsonConvert.SerializeObject(new Database.AnalogTag { tagName = "L", device = "D", address = "M1", isRealTag = true })).isRealTag);
            Assert.True(JsonConvert.DeserializeObject<Database.StringTag>(JsonConvert.SerializeObject(new Database.StringTag { tagName = "S", device = "D", address = "M1", isRealTag = true })).isRealTag);

            // A file of this shape, a truncated file and a missing file all return null rather
            // than throwing.
            Assert.Null(Database.ReadJsonData(Write(@"{ ""version"": 1, ""tags"": [] }")));
            Assert.Null(Database.ReadJsonData(Write(@"{ ""key"": """", ""tags"": [ ")));
            Assert.Null(Database.ReadJsonData(Path.Combine(Path.GetTempPath(), "none.json")));
        }

        [Fact]
        public void WritingFollowsTheShouldSerializeRules()
        {
            // Without an address, the device, isRealTag and saveElement properties are left out of
            // the JSON entirely.
            var noAddress = JObject.FromObject(new Database.DigitalTag { tagName = "A", device = "PLC1.ST1", saveElement = false });
            Assert.Null(noAddress["device"]);
            Assert.Null(noAddress["isRealTag"]);
            Assert.Null(noAddress["saveElement"]);

            // With an address, device is written, isRealTag is written when it is false, and
            // saveElement is written when it is true. An isRealTag of true is left out, because
            // reading a tag with a device and an address sets it true again.
            var wired = JObject.FromObject(new Database.DigitalTag { tagName = "A", device = "PLC1.ST1", address = "M1", isRealTag = false, saveElement = true });
            Assert.Equal("PLC1.ST1", (string)wired["device"]);
            Assert.False((bool)wired["isRealTag"]);
            Assert.True((bool)wired["saveElement"]);
            Assert.Null(JObject.FromObject(new Database.DigitalTag { tagName = "A", device = "D", address = "M1", isRealTag = true })["isRealTag"]);

            // An empty group omits its tags list and tableIndex, and its first three properties
            // come in the order uuid, name, type. tableIndex appears once tableGroup is set.
            var group = JObject.FromObject(new Database.GroupTag { tagName = "G" });
            Assert.Null(group["tags"]);
            Assert.Null(group["tableIndex"]);
            Assert.Equal(new[] { "uuid", "name", "type" }, group.Properties().Take(3).Select(p => p.Name));
            Assert.NotNull(JObject.FromObject(new Database.GroupTag { tagName = "G", tableGroup = true })["tableIndex"]);

            // The analog alarm is written under the key "alarm", and rawMax is absent on a tag
            // built without scaling.
            var analog = JObject.FromObject(new Database.AnalogTag { tagName = "L", analogAlarm = new Database.AnalogAlarm { AlarmType = 1, target = 5 } });
            Assert.Equal(5, (double)analog["alarm"]["target"]);
            Assert.Null(analog["rawMax"]);
        }

        [Fact]
        public void ParseTagReadsToStringRowsBackAndRejectsBadRows()
        {
            var alarm = new Database.AnalogAlarm { AlarmLevel = 3, AlarmZone = 2 };
            alarm.onData.Add(new Database.AnalogAlarm.OnAlarm { index = 0, value = 90, label = "HIGH" });
            var tag = new Database.AnalogTag { tagName = "LEVEL", dataType = "FLOAT", engMax = 100, engMin = -5, unit = "m", decimalPoint = 2, analogAlarm = alarm };
            var parent = new Database.GroupTag { tagName = "TANK" };

            // Rows carry uuid and one more column in front of what ToString writes.
            var parsed = (Database.AnalogTag)Database.ParseTag(tag.uuid + "\t\t" + tag.ToString(), parent);
            // The row is the tag's uuid, an empty column, then the ToString columns. Parsing gives
            // the tag a fresh uuid and sets the parent that was passed in.
            Assert.NotEqual(tag.uuid, parsed.uuid);
            Assert.Same(parent, parsed.group);
            Assert.Equal(new object[] { "LEVEL", "FLOAT", 100.0, -5.0, "m", 2.0 }, new object[] { parsed.tagName, parsed.dataType, parsed.engMax, parsed.engMin, parsed.unit, parsed.decimalPoint });
            Assert.Equal(3, parsed.analogAlarm.AlarmLevel);
            Assert.Equal(90, parsed.analogAlarm.onData.Single().value);
            Assert.Equal("HIGH", parsed.analogAlarm.onData.Single().label);

            var digital = new Database.DigitalTag { tagName = "RUN", device = "PLC1.ST1", address = "M1", onLabel = "ON", reverseValue = true };
            // The first column does not affect the parse, as the "x" here shows.
            var parsedDigital = (Database.DigitalTag)Database.ParseTag("x\t\t" + digital.ToString(), parent);
            Assert.Equal(new object[] { "RUN", "PLC1.ST1", "M1", "ON", true }, new object[] { parsedDigital.tagName, parsedDigital.device, parsedDigital.address, parsedDigital.onLabel, parsedDigital.reverseValue });

            // The rows refused, in order: a name starting with a digit, a name with a dot, an
            // empty name, the unknown type "counter", and a data type in lower case. A row of type
            // group parses to a GroupTag.
            Assert.Null(Database.ParseTag("x\t\t123\tdigital\t\tBOOL", parent));
            Assert.Null(Database.ParseTag("x\t\tA.B\tdigital\t\tBOOL", parent));
            Assert.Null(Database.ParseTag("x\t\t\tdigital\t\tBOOL", parent));
            Assert.Null(Database.ParseTag("x\t\tA\tcounter\t\tBOOL", parent));
            Assert.Null(Database.ParseTag("x\t\t" + tag.ToString().Replace("FLOAT", "float"), parent));
            Assert.IsType<Database.GroupTag>(Database.ParseTag("x\t\tAREA\tgroup\tplant area", parent));
        }

        [Fact]
        public void TreeCallsFindRemoveAndNameTags()
        {
            Database db = Database.ReadJsonData(Path.Combine(TdbFiles.Create(), "tags.json"));
            // The file's list is wrapped in a root group, so the tree calls have a single top
            // node.
            var root = new Database.GroupTag { tags = db.tags };
            var area = (Database.GroupTag)root.tags[0];

            // The full name joins the group names from the top down with dots.
            Assert.Equal("AREA1.TANK.PUMP_LEVEL", root.FindTag("a1").GetFullName());
            // FindTag by name matches "pump_run" to PUMP_RUN regardless of case, but only inside
            // the group with uuid g1; an empty group id finds nothing.
            Assert.Equal("d1", root.FindTag("pump_run", "g1", true).uuid);
            Assert.Null(root.FindTag("pump_run", "", true));
            // From the root list, FindinGroup does not reach a1, which lies two groups down, while
            // the name "message" finds s1 in that same list.
            Assert.Null(root.FindinGroup("a1", root.tags));
            Assert.Equal("s1", root.FindinGroup("message", root.tags, true).uuid);
            // Find Next by name after a found group goes on inside it.
            var found = new List<string>();
            // Each call carries on after the previous hit. With "a" in name mode the hits are
            // AREA1 (g1), then TANK (g2) inside it, then MESSAGE (s1) back in the root list;
            // PUMP_RUN and PUMP_LEVEL contain no a.
            for (Database.Tagbase tag = null; (tag = root.FindinGroupEx("a", root.tags, 1, tag)) != null; )
                found.Add(tag.uuid);
            Assert.Equal(new[] { "g1", "g2", "s1" }, found);

            // Removal matches by uuid rather than by object, so a new tag with uuid a1 removes the
            // stored one. A second attempt finds nothing and returns false.
            Assert.True(root.RemoveTag(new Database.AnalogTag { uuid = "a1" }));
            Assert.Null(root.FindTag("a1"));
            Assert.False(root.RemoveTag(new Database.AnalogTag { uuid = "a1" }));
            Assert.True(area.RemoveAll());
            Assert.Empty(area.tags);
        }

        [Fact]
        public void TagTableRowsShowTheRootUnderTheProjectNameAndFlattenAlarms()
        {
            var root = new Database.GroupTag();
            // The root row of the group table takes the editor's project name, so an editor is set
            // on Program here and disposed at the end.
            Program.Editor = new TagDbEditor("plant.json", root, new LicenseKey());
            var area = new Database.GroupTag { tagName = "AREA", group = root };
            root.tags.Add(area);
            var run = new Database.DigitalTag { tagName = "RUN", device = "PLC1", isRealTag = true, group = area, digitalAlarm = new Database.DigitalAlarm { AlarmType = 2, AlarmZone = 1, AlarmDelay = 55 } };
            var level = new Database.AnalogTag { tagName = "LEVEL", group = area, analogAlarm = new Database.AnalogAlarm { AlarmType = 7 } };
            area.tags.Add(run);
            area.tags.Add(level);

            var groups = new List<Database.TagTable> { new Database.TagTable(root) };
            // AppendGroupTable adds only groups: the root row followed by AREA, and none of the
            // tags in it.
            Database.AppendGroupTable(groups, root.tags);
            Assert.Equal(new[] { "plant.json", "AREA" }, groups.Select(row => row.tagName));
            Assert.Equal(area.uuid, groups[1].uuid);

            var rows = new List<Database.TagTable>();
            Database.AppendDataTableList(rows, area.tags);
            // RUN has isRealTag set but no address, and its row shows it as not real.
            Assert.False(rows[0].IsRealTag);
            // The digital alarm is flattened into the row. Type 2 shows as OFF->ON and zone 1 as
            // B. The stored delay of 55 shows as 5, one tenth rounded down, which matches the edit
            // dialog storing 3 as 30.
            Assert.Equal(new object[] { "OFF->ON", "B", 5, true }, new object[] { rows[0].AlarmType, rows[0].AlarmZone, rows[0].AlarmDelayTime, rows[0].IsAlarmTag });
            // LEVEL's alarm type 7 gives no alarm flag in its row, and building the rows also sets
            // the tag's analogAlarm to null.
            Assert.Null(rows[1].IsAlarmTag);
            Assert.Null(level.analogAlarm);
            Program.Editor.Dispose();
        }

        [Fact]
        public void LoadersReadDevicesLogModelsAndComments()
        {
            string folder = TdbFiles.Create();
            Device.GetDeviceData(Path.Combine(folder, "device.json"));
            // device.json has one device with the stations ST1 and ST2. Loading a missing file
            // then empties the list rather than keeping the old entries.
            Assert.Equal(new[] { "ST1", "ST2" }, Device.deviceList.Single().stations.Select(station => station.name));
            Device.GetDeviceData(Path.Combine(folder, "none.json"));
            Assert.Empty(Device.deviceList);

            DataLogger.LoadDataLoggerJson(Path.Combine(folder, "logmodel.json"));
            Assert.Equal(new[] { "hourly" }, DataLogger.LogModels);

            // Comment cells carry their row and column as strings; row 2 holds Pump and overload
            // in columns 1 and 2. GetCommentData returns false for a file that is not a comment
            // file, such as device.json.
            Assert.True(Comment.GetCommentData(Path.Combine(folder, "comment.json")));
            Assert.Equal(new[] { "2:1:Pump", "2:2:overload" }, Comment.commentList.Single().tableList.Where(cell => cell.row == "2").Select(cell => cell.row + ":" + cell.col + ":" + cell.text));
            Assert.False(Comment.GetCommentData(Path.Combine(folder, "device.json")));

            var table = JsonConvert.DeserializeObject<CommentTable>(@"{ ""groups"": [ { ""id"": 1, ""name"": ""Pumps"", ""comments"": [ { ""pos"": 2, ""cols"": [ { ""pos"": 0, ""comment"": ""Pump overload"" }, { ""pos"": 1, ""comment"": ""Call service"" } ] } ] } ] }");
            // GetComment takes a group id and a row position, with the column defaulting to 0. An
            // unknown group id gives an empty string.
            Assert.Equal("Pump overload", table.GetComment(1, 2));
            Assert.Equal("Call service", table.GetComment(1, 2, 1));
            Assert.Equal("", table.GetComment(2, 2));
        }

        [Fact]
        public void ReadCStringReadsEachLengthFormAndTwoByteText()
        {
            // The bytes follow the MFC CString layout. A length below 0xff takes one byte. 0xff is
            // followed by a 16-bit length. 0xff then 0xffff is followed by a 32-bit length, used
            // here for 70000 characters. 0xff then 0xfffe marks UTF-16 text, whose length byte of
            // 2 counts characters. A final 0 is an empty string.
            var bytes = new List<byte>();
            bytes.Add(3); bytes.AddRange(Encoding.ASCII.GetBytes("abc"));
            bytes.Add(0xff); bytes.AddRange(BitConverter.GetBytes((ushort)300)); bytes.AddRange(Enumerable.Repeat((byte)'x', 300));
            bytes.Add(0xff); bytes.AddRange(BitConverter.GetBytes((ushort)0xffff)); bytes.AddRange(BitConverter.GetBytes(70000u)); bytes.AddRange(Enumerable.Repeat((byte)'y', 70000));
            bytes.Add(0xff); bytes.AddRange(BitConverter.GetBytes((ushort)0xfffe)); bytes.Add(2); bytes.AddRange(Encoding.Unicode.GetBytes("가A"));
            bytes.Add(0);

            using (var reader = new MFCStringReader(new MemoryStream(bytes.ToArray())))
            {
                Assert.Equal("abc", reader.ReadCString());
                Assert.Equal(new string('x', 300), reader.ReadCString());
                Assert.Equal(new string('y', 70000), reader.ReadCString());
                Assert.Equal("가A", reader.ReadCString());
                Assert.Equal("", reader.ReadCString());
            }
        }
    }
}
