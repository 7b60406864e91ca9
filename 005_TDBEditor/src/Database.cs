/*
 * Holds a tag database: a JSON document with a tree of group, digital, analog and string tags,
 * each with optional alarm settings. ReadJsonData loads it through Json.NET, and the JsonSubtypes
 * converter picks each tag's class from its "type" property. The four tag classes also write
 * themselves as tab-separated rows with ToString and rebuild from such rows with a static Parse;
 * ParseTag checks a row's name, kind and data type before calling the matching Parse. Groups own
 * their children and set the children's parent links after deserialization, and GetFullName,
 * groupID and the searches depend on those links. TagTable flattens a tag into one record of plain
 * columns, and FindChildNode finds a tag's node in a DevExpress tree list by uuid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;
using JsonSubTypes;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Drawing.Text;

namespace TDBEditor
{
    /// <summary>
    /// Root object of the JSON file: header fields plus the top-level tag list. key is
    /// JsonRequired, so a file without it fails to deserialize, and ReadJsonData then returns null.
    /// </summary>
    public class Database
    {
        #region Declare construct function
        public string description { get; set; }
        [JsonRequired]
        public string key { get; set; }
        public int version { get; set; }
        public string password { get; set; }
        /// <summary>
        /// tags has no initializer, so it stays null after either constructor until it is assigned
        /// or filled from JSON.
        /// </summary>
        public List<Tagbase> tags { get; set; }
        /// <summary>
        /// Starts as an empty dictionary, so it is usable even when the file has no alarmAuth
        /// entry.
        /// </summary>
        public Dictionary<string, string> alarmAuth { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Default header: version 1, empty key and password, and a fixed title as description.
        /// </summary>
        public Database()
        {
            description = "WELROZA SCADA Tag Database";
            key = string.Empty;
            version = 1;
            password = string.Empty;
        }

        /// <summary>
        /// Sets the four header fields only; tags stays null here as well.
        /// </summary>
        public Database(string desc, string keylock, int vs, string pw)
        {
            description = desc;
            key = keylock;
            version = vs;
            password = pw;
        }
        /// <summary>
        /// Tests for ASCII '0' to '9' only, so other Unicode digits give false. ParseTag uses it as
        /// a cheap first test before int.TryParse.
        /// </summary>
        public static bool IsNumChar(char ch)
        {
            if (ch >= '0' && ch <= '9') return true;
            else return false;
        }
        /// <summary>
        /// Opens the file and deserializes it in one pass. JsonSubtypes on Tagbase picks each
        /// concrete tag class, and GroupTag.OnDeserializedMethod links children to their group. Any
        /// failure, such as a missing file, bad JSON or a missing required property, is written to
        /// Trace and gives null, so callers must test the result for null.
        /// </summary>
        public static Database ReadJsonData(string strFilePath)
        {
            try
            {
                using (StreamReader sr = File.OpenText(strFilePath))
                {
                    using (JsonReader objJSONReader = new JsonTextReader(sr))
                    {
                        // A plain serializer with no extra settings; converters and
                        // required-property rules come only from the attributes on the classes.
                        JsonSerializer objJSONSerializer = new JsonSerializer();
                        Database db = (Database)objJSONSerializer.Deserialize(objJSONReader, typeof(Database));
                        return db;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ReadJsonData exception - " + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Deserializes one JSON tag object, using the "type" discriminator to choose the subclass,
        /// and appends it to the given group's list. The new tag's group link is not set here.
        /// Returns false on any failure, and the group's list is then unchanged.
        /// </summary>
        public static bool ParseTag(JToken json, GroupTag tag)
        {
            try
            {
                // json.ToString() turns the token back into JSON text, which JsonConvert then
                // parses into the subclass named by its "type" value.
                Tagbase temp = JsonConvert.DeserializeObject<Tagbase>(json.ToString());
                tag.tags.Add(temp);
                return true;
            }
            catch(Exception e)
            {
                Trace.WriteLine("ParseTag exception - " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Builds one tag from a tab-separated row. The row's columns sit two places to the right
        /// of the tag's own ToString output: column 0 is a uuid, 2 the name, 3 the kind and 5 the
        /// data type. Returns null when any check fails or a Parse throws, so a bad row is dropped
        /// without an error.
        /// </summary>
        public static Tagbase ParseTag(string row, GroupTag tag)
        {
            try
            {
                Tagbase pTag = null;
                string[] splitText = row.Split('\t');
                // Short rows give empty strings here instead of throwing. For example, a row with
                // only two columns has no name, and the test below returns null.
                string tagname = splitText.Length > 2 ? splitText[2].Trim() : string.Empty;
                string tagtype = splitText.Length > 3 ? splitText[3].Trim() : string.Empty;
                string datatype = splitText.Length > 5 ? splitText[5].Trim() : string.Empty;

                if (string.IsNullOrEmpty(tagname))
                    return null;
                // Rejects purely numeric names. "123" starts with a digit and parses as an int, so
                // it gives null. "1A" starts with a digit but fails int.TryParse, so it goes on to
                // the pattern test.
                if(IsNumChar(tagname[0]) && int.TryParse(tagname, out int _))
                    return null;
                // Allows only letters of any script, digits and underscores. "PUMP_1" passes;
                // "PUMP-1" and "PUMP 1" fail. The * would allow an empty name, but that case was
                // already rejected above.
                if (!Regex.IsMatch(tagname, @"^[\p{L}0-9_]*$"))
                    return null;
                // The kind must match exactly and case-sensitively; "Digital" falls through to the
                // final else and gives null.
                if (tagtype.Equals("digital"))
                    pTag = DigitalTag.Parse(row);
                else if (tagtype.Equals("analog"))
                    pTag = AnalogTag.Parse(row);
                else if(tagtype.Equals("string"))
                    pTag = StringTag.Parse(row);
                else if (tagtype.Equals("group"))
                {
                    pTag = GroupTag.Parse(row);
                    // Group rows have no meaningful data type, so datatype is set to a marker that
                    // the membership test below accepts.
                    datatype = "GROUP";
                }
                else return null;

                // The data type must be one of DataTypeStr exactly, e.g. "UINT16". This check runs
                // after Parse, so a tag that parsed with an unknown type is thrown away.
                if (!DataTypeStr.Contains(datatype) && !datatype.Equals("GROUP"))
                    return null;

                // The uuid read from column 0 is replaced, so every tag imported this way gets a
                // new identity. The parent link points at the group passed in, but the tag is only
                // returned; it is not added to that group's list.
                pTag.uuid = Guid.NewGuid().ToString();
                pTag.group = tag;
                return pTag;
            }
            catch (Exception e)
            {
                Trace.WriteLine("ParseTag exception - " + e.Message);
                return null;
            }
        }
        /// <summary>
        /// Walks the tree depth-first in pre-order and adds a TagTable for every group at any
        /// depth, skipping non-group tags. For [G1{T, G2{}}, G3] the list receives G1, G2, G3.
        /// </summary>
        public static void AppendGroupTable(List<TagTable> lst, List<Tagbase> tags)
        {
            foreach (Tagbase tag in tags)
            {
                GroupTag group = tag as GroupTag;
                if (group != null)
                {
                    lst.Add(new TagTable(tag));
                    AppendGroupTable(lst, group.tags);
                }
            }
        }
        /// <summary>
        /// Adds one TagTable for each tag of this level, groups included, without going into child
        /// groups.
        /// </summary>
        public static void AppendDataTableList(List<TagTable> lst, List<Tagbase> tags)
        {
            foreach (Tagbase tag in tags)
            {
                lst.Add(new TagTable(tag));
            }
        }
        /// <summary>
        /// Searches a DevExpress tree list depth-first for the node whose key-field value, as a
        /// string, equals the tag's uuid. A node is checked before its children, and null means no
        /// node matched at any depth.
        /// </summary>
        public static TreeListNode FindChildNode(TreeListNodes nodelist, Tagbase tag)
        {
            foreach (TreeListNode node in nodelist)
            {
                if (node.GetValue(node.TreeList.KeyFieldName).ToString().Equals(tag.uuid))
                    return node;
                TreeListNode child = FindChildNode(node.Nodes, tag);
                if (child != null)
                    return child;
            }
            return null;
        }
        /// <summary>
        /// Values follow the order of DataTypeStr, so (int)DataType.constFLOAT is 12 and
        /// DataTypeStr[12] is "FLOAT".
        /// </summary>
        public enum DataType
        {
            constINT8 = 0,
            constINT16,
            constINT32,
            constUINT8,
            constUINT16,
            constUINT32,
            constBCD8,
            constBCD16,
            constBCD32,
            constUBCD8,
            constUBCD16,
            constUBCD32,
            constFLOAT,
            constBOOL,
            constSTRING
        }
        /// <summary>
        /// Numbers the four tag kinds; the JSON discriminator and the rows use the text names
        /// "group", "digital", "analog" and "string" instead.
        /// </summary>
        public enum TagType
        {
            constGroupTag = 0,
            constDigitalTag,
            constAnalogTag,
            constStringTag
        }

        /// <summary>
        /// Accepted data type names, in DataType enum order. ParseTag checks membership with exact,
        /// case-sensitive matching.
        /// </summary>
        public static string[] DataTypeStr = { "INT8", "INT16", "INT32", "UINT8", "UINT16", "UINT32", "BCD8", "BCD16", "BCD32", "UBCD8", "UBCD16", "UBCD32", "FLOAT", "BOOL", "STRING" };
        /// <summary>
        /// Limits are indexed in DataTypeStr order. These two arrays hold fourteen entries each,
        /// positions 0 to 13, matching DataTypeStr from INT8 through BOOL.
        /// </summary>
        public static double[] DataTypeMin = { -128, -32768, -2147483648, 0, 0, 0, -79, -7999, -79999999, 0, 0, 0, float.MinValue, double.MinValue};
        public static double[] DataTypeMax = { 127, 32767, 2147483647, 255, 65535, 4294967295, 79, 7999, 79999999, 99, 9999, 99999999, float.MaxValue, double.MaxValue };

        /// <summary>
        /// Text for DigitalAlarm.AlarmType values 0 to 4; TagTable indexes it directly with the
        /// stored type.
        /// </summary>
        public static string[] DigitalAlarmTypeStr = { "OFF", "ON", "OFF->ON", "ON->OFF", "OFF<->ON" };
        /// <summary>
        /// Localized names for AnalogAlarm.AlarmType 0 to 2. They are read from Program.resManager
        /// while Database's static fields are initialized, so the resource manager must be ready
        /// before any static member of Database is first used.
        /// </summary>
        public static string[] AnalogAlarmTypeStr = { Program.resManager.GetString("AlarmType_Value"), Program.resManager.GetString("AlarmType_Deviation"), Program.resManager.GetString("AlarmType_Roc") };
        /// <summary>
        /// Sixteen zone letters. A stored AlarmZone value is an index into this array, so it must
        /// be 0 to 15.
        /// </summary>
        public static string[] AlarmZoneStr = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P" };

        /// <summary>
        /// Static, so one pair of lists is shared by all code in the process.
        /// </summary>
        public static List<String> FindWhatStr = new List<string>();
        public static List<String> ReplaceWithStr = new List<string>();
        #endregion

        #region Class Tags
        /// <summary>
        /// JsonSubtypes maps the "type" value "group", "digital", "analog" or "string" to a
        /// subclass when reading. Each subclass constructor sets its own type value, so files
        /// written from these objects carry the discriminator back.
        /// </summary>
        [JsonConverter(typeof(JsonSubtypes), "type")]
        [JsonSubtypes.KnownSubType(typeof(GroupTag), "group")]
        [JsonSubtypes.KnownSubType(typeof(DigitalTag), "digital")]
        [JsonSubtypes.KnownSubType(typeof(AnalogTag), "analog")]
        [JsonSubtypes.KnownSubType(typeof(StringTag), "string")]
        public class Tagbase
        {
            /// <summary>
            /// uuid is the tag's identity for Equals, the searches and the tree-list nodes. A new
            /// GUID is made for every new instance, including copies made by the constructors.
            /// JsonRequired makes a JSON tag without a uuid fail to load. Order -2 puts uuid,
            /// description, name and type ahead of the properties that have no explicit order.
            /// </summary>
            [JsonRequired, JsonProperty(Order = -2)]
            public string uuid { get; set; } = Guid.NewGuid().ToString();
            [JsonProperty(Order = -2)]
            public String description { get; set; } = String.Empty;

            #region Construction
            /// <summary>
            /// Copies name, description and parent link but keeps the freshly generated uuid, so
            /// under Equals the copy is a different tag. The subclasses call this with null and
            /// copy the name themselves.
            /// </summary>
            public Tagbase(Tagbase tag = null)
            {
                if (tag != null)
                {
                    tagName = tag.tagName;
                    description = tag.description;
                    group = tag.group;
                }
            }
            #endregion

            #region Override function
            /// <summary>
            /// Identity is the uuid alone: two objects with the same uuid are equal even if every
            /// other field differs. RemoveTag, FindinGroupEx and List.Remove rely on this.
            /// </summary>
            public override bool Equals(object obj)
            {
                var tagbase = obj as Tagbase;
                return tagbase != null && this.uuid == tagbase.uuid;
            }
            /// <summary>
            /// Builds a dotted path by walking up the parent links and prepending each ancestor's
            /// name. The walk stops at a missing parent or at one with an empty name. Example: tag
            /// T1 in group PUMPS under an unnamed root gives "PUMPS.T1".
            /// </summary>
            public string GetFullName()
            {
                string fullname = this.tagName;
                Tagbase group = this.group;
                
                while(group!=null && !string.IsNullOrEmpty(group.tagName))
                {
                    fullname = group.tagName + "." + fullname;
                    group = group.group;
                }
                return fullname;
            }
            /// <summary>
            /// Json.NET calls ShouldSerialize plus the member name to decide whether to write that
            /// member. An empty description is left out and reads back as the empty default.
            /// </summary>
            public bool ShouldSerializedescription()
            {
                return (!this.description.Equals(String.Empty));
            }
            #endregion
            
            /// <summary>
            /// Written and read as "name" in JSON; required when reading.
            /// </summary>
            [JsonRequired, JsonProperty("name", Order = -2)]
            public string tagName { get; set; }
            [JsonRequired, JsonProperty(Order = -2)]
            public string type { get; set; }
            /// <summary>
            /// The parent link is not serialized, because it would point back up the tree.
            /// GroupTag.OnDeserializedMethod restores it after loading.
            /// </summary>
            [JsonIgnore]
            public Tagbase group { get; set; }
            /// <summary>
            /// Gives the parent's uuid, or an empty string for a tag without a parent; FindTag
            /// compares this with its groupid argument.
            /// </summary>
            [JsonIgnore]
            public string groupID
            {
                get
                {
                    if (this.group != null)
                        return this.group.uuid;
                    else return string.Empty;
                }
            }
        }
        #region Save to tagdb file format -> TAB Deliminated
        /// <summary>
        /// Flat record of one tag for tabular use. It holds the common columns plus type-specific
        /// ones and keeps the source tag's uuid, unlike the copy constructors. The argument must
        /// not be null, because its members are read directly.
        /// </summary>
        public class TagTable : Tagbase
        {
            public TagTable(Tagbase Tag = null) : base(null)
            {
                // The base constructor got null, so nothing was copied there; everything,
                // including the uuid, is copied here.
                uuid = Tag.uuid;
                tagName = Tag.tagName;
                description = Tag.description;
                group = Tag.group;

                // init type
                if (Tag is GroupTag)
                {
                    type = "group";
                    // A group without a name is shown under the current project name from
                    // Program.Editor.
                    if (tagName == null) tagName = Program.Editor.ProjectName;
                }
                else if (Tag is DigitalTag)
                {
                    DigitalTag d = Tag as DigitalTag;
                    type = "digital";
                    DataType = "BOOL";
                    Device = d.device;
                    Address = d.address;
                    InitValue = d.initValue.ToString();
                    WriteInitValue = d.writeInitValue;
                    SaveElement = d.saveElement;
                    // A tag shows as real only when both device and address are set; otherwise the
                    // column is false, whatever the stored flag says.
                    IsRealTag = (Device != string.Empty && Address != string.Empty) ? d.isRealTag : false;
                    TagActionScript = d.action;
                    ExecuteTagAction = d.runAction;
                    IgnoreInitAction = d.ignoreInitAction;
                    DataLoggingModel = d.logModel;
                    CreateReportData = d.isReportData;
                    // Digital tags have no accumulator reset, so this nullable column stays empty.
                    // The analog branch fills it with a bool.
                    ResetAccValueManually = null;

                    if (d.digitalAlarm != null)
                    {
                        // DigitalAlarmTypeStr and AlarmZoneStr are indexed without range checks,
                        // so the stored type must be 0 to 4 and the zone 0 to 15, or the
                        // constructor throws.
                        AlarmType = DigitalAlarmTypeStr[d.digitalAlarm.AlarmType];
                        AlarmEnable = d.digitalAlarm.AlarmEnable;
                        AlarmLevel = d.digitalAlarm.AlarmLevel;
                        AlarmZone = AlarmZoneStr[d.digitalAlarm.AlarmZone];
                            // Integer division by 10 truncates: a stored delay of 25 becomes 2,
                            // and 9 becomes 0.
                            AlarmDelayTime = d.digitalAlarm.AlarmDelay / 10;
                        // IsAlarmTag follows the enable flag when an alarm exists and is null when
                        // there is none, giving three states: true, false and no alarm.
                        IsAlarmTag = AlarmEnable;//ALARMCHK
                    }
                    else
                        IsAlarmTag = null;
                    // A tag counts as logged when its log model name is non-empty.
                    IsLoggingTag = !d.logModel.Equals(string.Empty);
                    IsReportTag = d.isReportData;
                    IsActionTag = d.runAction;
                }
                else if (Tag is AnalogTag)
                {
                    AnalogTag a = Tag as AnalogTag;
                    type = "analog";
                    DataType = a.dataType;
                    Device = a.device;
                    Address = a.address;
                    InitValue = a.initValue.ToString();
                    WriteInitValue = a.writeInitValue;
                    SaveElement = a.saveElement;
                    IsRealTag = (Device != string.Empty && Address != string.Empty) ? a.isRealTag : false;
                    TagActionScript = a.action;
                    ExecuteTagAction = a.runAction;
                    IgnoreInitAction = a.ignoreInitAction;
                    DataLoggingModel = a.logModel;
                    CreateReportData = a.isReportData;
                    ResetAccValueManually = a.manualResetAcc;

                    if (a.analogAlarm != null)
                    {
                        // An analog alarm type outside AnalogAlarmTypeStr removes the alarm from
                        // the source tag itself, not only from this record, and the record shows
                        // no alarm.
                        if (a.analogAlarm.AlarmType < 0 || a.analogAlarm.AlarmType >= AnalogAlarmTypeStr.Length)
                        {
                            a.analogAlarm = null;
                            IsAlarmTag = null;
                        }
                        else {
                            AlarmType = AnalogAlarmTypeStr[a.analogAlarm.AlarmType];
                            AlarmEnable = a.analogAlarm.AlarmEnable;
                            AlarmLevel = a.analogAlarm.AlarmLevel;
                            AlarmZone = AlarmZoneStr[a.analogAlarm.AlarmZone];
                            AlarmDelayTime = a.analogAlarm.AlarmDelay / 10;
                            AlarmHysteresis = a.analogAlarm.AlarmHysteresis;
                            IsAlarmTag = AlarmEnable;//ALARMCHK
                        }
                    }
                    else
                        IsAlarmTag = null;
                    IsLoggingTag = !a.logModel.Equals(string.Empty);
                    IsReportTag = a.isReportData;
                    IsActionTag = a.runAction;
                }
                else if(Tag is StringTag)
                {
                    // String tags fill only the I/O and action columns. Logging, report,
                    // hysteresis and alarm columns keep their defaults, with IsAlarmTag left null.
                    StringTag s = Tag as StringTag;
                    type = "string";
                    DataType = "STRING";
                    Device = s.device;
                    Address = s.address;
                    InitValue = s.initValue.ToString();
                    WriteInitValue = s.writeInitValue;
                    SaveElement = s.saveElement;
                    IsRealTag = (Device != string.Empty && Address != string.Empty) ? s.isRealTag : false;
                    TagActionScript = s.action;
                    ExecuteTagAction = s.runAction;
                    IsActionTag = s.runAction;
                }
            }

            #region JsonProperty TagTable
            /// <summary>
            /// DataType, Device and Address start empty, so group records show blank cells.
            /// IsRealTag starts true, and group records keep that value.
            /// </summary>
            public string DataType { get; set; } = string.Empty;
            public string Device { get; set; } = string.Empty;
            public string Address { get; set; } = string.Empty;
            public string InitValue { get; set; }
            public bool WriteInitValue { get; set; }
            public bool SaveElement { get; set; }
            public bool IsRealTag { get; set; } = true;
            public string TagActionScript { get; set; }
            public bool ExecuteTagAction { get; set; }
            public bool IgnoreInitAction { get; set; }
            public string DataLoggingModel { get; set; }
            public bool CreateReportData { get; set; }
            /// <summary>
            /// The nullable columns can stay empty where a value doesn't apply to the tag's kind.
            /// </summary>
            public bool? ResetAccValueManually { get; set; }
            public string AlarmType { get; set; }
            public bool AlarmEnable { get; set; }
            public int? AlarmLevel { get; set; }
            public string AlarmZone { get; set; }
            public int? AlarmDelayTime { get; set; }
            public double? AlarmHysteresis { get; set; }
            public bool IsLoggingTag { get; set; }
            public bool IsReportTag { get; set; }
            public bool IsActionTag { get; set; }
            public bool? IsAlarmTag { get; set; }
            #endregion
        }

        #endregion
        #region TagType.1 : GroupTag
        /// <summary>
        /// Folder tag that owns child tags, nested to any depth. Removal, the searches and
        /// parent-link restoration all walk this tree through the tags lists.
        /// </summary>
        public class GroupTag : Tagbase
        {
            /// <summary>
            /// Starts empty so children can be added at once. It is written only when non-empty,
            /// and a group without a tags entry reads back with this empty list.
            /// </summary>
            public List<Tagbase> tags { get; set; } = new List<Tagbase>();
            /// <summary>
            /// tableGroup is required, so a group without it fails to load. tableIndex and
            /// tableSize are written only when it is true.
            /// </summary>
            [JsonRequired]
            public bool tableGroup { get; set; }
            public int tableIndex { get; set; }
            public int tableSize { get; set; }

            #region Construction
            /// <summary>
            /// Sets the type so new groups serialize with the discriminator JsonSubtypes expects.
            /// </summary>
            [JsonConstructor]
            public GroupTag() : base(null)
            {
                type = "group";
            }
            #endregion

            #region Override function
            /// <summary>
            /// Three columns: name, type and description. GroupTag.Parse reads them from columns 2,
            /// 3 and 4, after a uuid column and one more column.
            /// </summary>
            public override string ToString()
            {
                return (this.tagName + '\t' + this.type + '\t' + this.description);
            }
            #endregion

            /// <summary>
            /// Searches depth-first for a tag with the same uuid and removes it from whichever list
            /// holds it, stopping at the first match. Returns false when no list holds it.
            /// </summary>
            public bool RemoveTag(Tagbase tag)
            {
                foreach(Tagbase t in this.tags)
                {
                    if (t.Equals(tag))
                    {
                        // Returning right after Remove matters: the foreach enumerator over this
                        // list would throw if the loop went on after the list changed.
                        return this.tags.Remove(tag);
                    }
                    GroupTag group = t as GroupTag;
                    if (group != null)
                        if (group.RemoveTag(tag))
                            return true;
                }
                return false;
            }
            /// <summary>
            /// Empties the direct child list only. Removed children keep their parent link. Always
            /// returns true, even for an already empty group.
            /// </summary>
            public bool RemoveAll()
            {
                if (this.tags.Count() > 0)
                    this.tags.Clear();
                return true;
            }

            #region scope search
            /// <summary>
            /// Searches all descendants depth-first. It matches by uuid, or with isName by name,
            /// case-insensitively, among tags whose parent uuid equals groupid. The default groupid
            /// "" matches only tags without a parent. Example: FindTag("t1", pumps.uuid, true)
            /// finds T1 directly under pumps.
            /// </summary>
            public Tagbase FindTag(string compare, string groupid = "", bool isName = false)
            {
                foreach (Tagbase tag in this.tags)
                {
                    if (isName)
                    {
                        if (tag.groupID == groupid && tag.tagName.Equals(compare, StringComparison.OrdinalIgnoreCase))
                            return tag;
                    }
                    else if (tag.uuid == compare)
                        return tag;
                    // A group that doesn't match itself is searched inside before the next sibling
                    // is tested.
                    GroupTag group = tag as GroupTag;
                    if(group != null)
                    {
                        Tagbase findTag = group.FindTag(compare, groupid, isName);
                        if (findTag != null)
                            return findTag;
                    }
                }
                return null;
            }
            /// <summary>
            /// Checks only the list passed in, without going into subgroups. This instance's own
            /// tags are not used, so any list can be searched.
            /// </summary>
            public Tagbase FindinGroup(string compare, List<Tagbase> group, bool isName = false)
            {
                foreach (Tagbase tag in group)
                {
                    if(isName)
                    {
                        if (tag.tagName.Equals(compare, StringComparison.OrdinalIgnoreCase))
                            return tag;
                    }
                    else if(tag.uuid == compare)
                        return tag;
                }
                return null;
            }
            /// <summary>
            /// "Find next" over the tree. Everything up to and including prevTag is skipped (but
            /// for the tags inside a prevTag group), then the next matching tag is returned; a null
            /// prevTag starts from the top.
            /// </summary>
            public Tagbase FindinGroupEx(string compare, List<Tagbase> findGroup, int byItem, Tagbase prevTag, bool findArea = true)
            {
                // bNext true means tags are still being skipped up to prevTag. With a null
                // prevTag, testing starts at the first tag.
                bool bNext = true;
                // Device, address and real-tag flag of the tag under test, used by byItem 0 and 3
                // to 5. Only digital, analog and string tags assign them.
                string iDevice = string.Empty;
                string iAddress = string.Empty;
                bool givenValue = false;

                if (prevTag != null) bNext = true;
                else bNext = false;

                foreach(Tagbase tag in findGroup)
                {
                    if(bNext)
                    {
                        // Reaching prevTag stops the skipping. The continue below means prevTag
                        // itself is never returned again.
                        if(tag.Equals(prevTag))
                        {
                            bNext = false;
                            // After a found group, the search goes on inside it, from its first tag.
                            GroupTag foundGroup = tag as GroupTag;
                            if (findArea && foundGroup != null)
                            {
                                Tagbase item = foundGroup.FindinGroupEx(compare, foundGroup.tags, byItem, null, findArea);
                                if (item != null)
                                    return item;
                            }
                            continue;
                        }
                        else if(findArea)
                        {
                            // While still skipping, a group that isn't prevTag is searched with
                            // the same prevTag, because prevTag may lie inside it. Tree [A, G{B,
                            // C}, D] with prevTag B: inside G, B stops the skipping and C is
                            // tested; if C fails, G contains B, so D is tested next.
                            GroupTag group = tag as GroupTag;
                            if (group != null)
                            {
                                Tagbase item = group.FindinGroupEx(compare, group.tags, byItem, prevTag, findArea);
                                if (item != null)
                                    return item;
                                // The later siblings become candidates only when prevTag lies
                                // somewhere under this group; otherwise skipping goes on past it.
                                if(group.FindTag(prevTag.uuid) != null)                                
                                    bNext = false;
                            }
                        }
                    }
                    else
                    {
                        DigitalTag digitaltag = tag as DigitalTag;
                        // byItem codes: 0 means any of name, description, device or address; 1
                        // name; 2 description; 3 device; 4 address; 5 the real-tag flag. Only 0,
                        // 3, 4 and 5 need the I/O fields read here.
                        if (byItem == 0 || byItem == 3 || byItem == 4 || byItem == 5)
                        {
                            if(digitaltag != null)
                            {
                                iDevice = digitaltag.device;
                                iAddress = digitaltag.address;
                                givenValue = digitaltag.isRealTag;
                            } else
                            {
                                AnalogTag analogtag = tag as AnalogTag;
                                if(analogtag != null)
                                {
                                    iDevice = analogtag.device;
                                    iAddress = analogtag.address;
                                    givenValue = analogtag.isRealTag;
                                }
                                else
                                {
                                    StringTag stringTag = tag as StringTag;
                                    if (stringTag != null)
                                    {
                                        iDevice = stringTag.device;
                                        iAddress = stringTag.address;
                                        givenValue = stringTag.isRealTag;
                                    }
                                }
                            }
                        }

                        if (byItem == 0)
                        {
                            // Case-insensitive substring match on any of four fields, so "pump"
                            // finds a tag named "PUMP_1" or one whose address contains "Pump".
                            if (tag.tagName.IndexOf(compare, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                tag.description.IndexOf(compare, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                iDevice.IndexOf(compare, StringComparison.OrdinalIgnoreCase) >= 0 || 
                                iAddress.IndexOf(compare, StringComparison.OrdinalIgnoreCase) >= 0)
                                return tag;
                        }
                        else if (byItem == 1)
                        {
                            if (tag.tagName.IndexOf(compare, StringComparison.OrdinalIgnoreCase) >= 0) 
                                return tag;
                        }
                        else if (byItem == 2)
                        {
                            if (tag.description.IndexOf(compare, StringComparison.OrdinalIgnoreCase) >= 0)
                                return tag;
                        }
                        else if (byItem == 3)
                        {
                            if (iDevice.IndexOf(compare, StringComparison.OrdinalIgnoreCase) >= 0)
                                return tag;
                        }
                        else if (byItem == 4)
                        {
                            if (iAddress.IndexOf(compare, StringComparison.OrdinalIgnoreCase) >= 0)
                                return tag;
                        }
                        else if (byItem == 5)
                        {
                            // Only tags with both device and address take part. compare "0" finds
                            // such tags whose isRealTag is false and "1" those whose isRealTag is
                            // true; any other text never matches.
                            if (!iDevice.Equals("") && !iAddress.Equals(""))
                            {
                                if (compare.Equals("0") && givenValue.Equals(false))
                                    return tag;
                                else if(compare.Equals("1") && givenValue.Equals(true))
                                    return tag;
                            }
                        }
                        // After the group itself was tested, its children are searched from their
                        // first tag. Order is pre-order: a group, then its contents, then its next
                        // sibling.
                        if (findArea)
                        {
                            GroupTag group = tag as GroupTag;
                            if (group != null)
                            {
                                Tagbase item = group.FindinGroupEx(compare, group.tags, byItem, null, findArea);
                                if (item != null)
                                    return item;
                            }
                        }
                    }
                }
                // No tag after prevTag matched in this list or in its groups.
                return null;
            }
            #endregion
            #region Serialization/Parsing
            /// <summary>
            /// Json.NET calls this after filling the group, including its tags list. It sets each
            /// child's parent link, which is JsonIgnore and so absent from the file. Every nested
            /// group runs the same step, so the whole subtree below a group ends up linked.
            /// </summary>
            [OnDeserialized]
            internal void OnDeserializedMethod(StreamingContext context)
            {
                foreach (Tagbase child in this.tags)
                {
                    child.group = this;
                }
            }

            /// <summary>
            /// tableIndex and tableSize are written only for table groups; otherwise they are left
            /// out and read back as 0.
            /// </summary>
            public bool ShouldSerializetableIndex()
            {
                return this.tableGroup;
            }
            public bool ShouldSerializetableSize()
            {
                return this.tableGroup;
            }
            /// <summary>
            /// An empty child list is left out of the JSON.
            /// </summary>
            public bool ShouldSerializetags()
            {
                return this.tags.Count > 0;
            }

            /// <summary>
            /// Reads uuid from column 0, name 2, type 3 and an optional description from column 4.
            /// Unlike the other kinds, the name keeps its case. The row needs at least four
            /// columns.
            /// </summary>
            public static GroupTag Parse(string row)
            {
                string description = string.Empty;
                string[] splitText = row.Split('\t');
                if (splitText.Count() > 4)
                    description = splitText[4];
                return new GroupTag()
                {
                    uuid = splitText[0],
                    tagName = splitText[2],
                    type = splitText[3],
                    description = description
                };
            }
            #endregion
        }
        #endregion
        #region TagType.2 : DigitalTag
        /// <summary>
        /// Boolean tag with optional device and address, on and off labels, an action script, a
        /// logging model, a report flag and an optional alarm.
        /// </summary>
        public class DigitalTag : Tagbase
        {
            #region Construction
            /// <summary>
            /// Copies the name from any tag, and all digital settings only when the source is
            /// itself a DigitalTag, so converting another kind keeps just the name. Description and
            /// parent are not copied, the uuid is new, and the alarm is deep-copied.
            /// </summary>
            [JsonConstructor]
            public DigitalTag(Tagbase Tag = null) : base(null)
            {
                type = "digital";
                if(Tag != null)
                {
                    tagName = Tag.tagName;
                }
                if(Tag is DigitalTag)
                {
                    var digitaltag = Tag as DigitalTag;
                    device = digitaltag.device;
                    address = digitaltag.address;
                    initValue = digitaltag.initValue;
                    writeInitValue = digitaltag.writeInitValue;
                    saveElement = digitaltag.saveElement;
                    rejectSync = digitaltag.rejectSync;
                    // isRealTag survives a copy only when both device and address are set;
                    // otherwise it becomes false.
                    isRealTag = (device != string.Empty && address != string.Empty) ? digitaltag.isRealTag : false;
                    reverseValue = digitaltag.reverseValue;
                    onLabel = digitaltag.onLabel;
                    offLabel = digitaltag.offLabel;
                    runAction = digitaltag.runAction;
                    action = digitaltag.action;
                    ignoreInitAction = digitaltag.ignoreInitAction;
                    logModel = digitaltag.logModel;
                    isReportData = digitaltag.isReportData;
                    if (digitaltag.digitalAlarm != null)
                        digitalAlarm = new DigitalAlarm(digitaltag.digitalAlarm);
                }
            }
            #endregion

            #region Json Properties
            public string device { get; set; } = string.Empty;
            public string address { get; set; } = string.Empty;
            /// <summary>
            /// initValue is required, so a digital tag in JSON without it fails to load.
            /// </summary>
            [JsonRequired] public bool initValue { get; set; }
            public bool writeInitValue { get; set; }
            public bool saveElement { get; set; }
            /// <summary>
            /// With the default of true ignored, isRealTag is written only when it is false; a file
            /// that omits it reads as true.
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
            [DefaultValue(true)]
            public Boolean isRealTag { get; set; }
            public bool rejectSync { get; set; }
            public bool reverseValue { get; set; }
            public string onLabel { get; set; } = string.Empty;
            public string offLabel { get; set; } = string.Empty;
            public bool runAction { get; set; }
            public string action { get; set; } = string.Empty;
            public bool ignoreInitAction { get; set; }
            public string logModel { get; set; } = string.Empty;
            [JsonProperty("reportData")]
            public bool isReportData { get; set; }
            /// <summary>
            /// A field, not a property, written as "alarm". Order 2 puts it after the other
            /// properties. A null value means the tag has no alarm.
            /// </summary>
            [JsonProperty("alarm", Order = 2)]
            public DigitalAlarm digitalAlarm;
            #endregion

            #region Serialization/ParserData
            /// <summary>
            /// device, address, writeInitValue and isRealTag are written only when both device and
            /// address are non-empty. A tag with just one of the two loses it on save and reads
            /// back empty.
            /// </summary>
            public bool ShouldSerializedevice()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializeaddress()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializewriteInitValue()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializesaveElement()
            {
                return this.saveElement;
            }
            /// <summary>
            /// Combined with the IgnoreAndPopulate default, isRealTag appears in JSON only when
            /// device and address are set and the flag is false.
            /// </summary>
            public bool ShouldSerializeisRealTag()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializerejectSync()
            {
                return this.rejectSync;
            }
            public bool ShouldSerializereverseValue()
            {
                return this.reverseValue;
            }
            public bool ShouldSerializeonLabel()
            {
                return (this.onLabel != string.Empty);
            }
            public bool ShouldSerializeoffLabel()
            {
                return (this.offLabel != string.Empty);
            }

            public bool ShouldSerializeaction()
            {
                return this.action != string.Empty;
            }
            /// <summary>
            /// runAction and ignoreInitAction are written only when an action script exists;
            /// without one they read back false.
            /// </summary>
            public bool ShouldSerializerunAction()
            {
                return this.action != string.Empty && this.runAction;
            }
            public bool ShouldSerializeignoreInitAction()
            {
                return this.action != string.Empty && this.ignoreInitAction;
            }
            public bool ShouldSerializelogModel()
            {
                return (this.logModel != string.Empty);
            }
            public bool ShouldSerializeisReportData()
            {
                return this.isReportData;
            }
            public bool ShouldSerializedigitalAlarm()
            {
                return this.digitalAlarm != null;
            }
            /// <summary>
            /// Writes the row from the name onward in the order Parse reads it, with each Parse
            /// column two to the right. runAction is written at column 23 and read from 25. The
            /// alarm block starts at 30 here and at 32 in Parse. Empty columns hold the places of
            /// analog-only fields.
            /// </summary>
            public override string ToString()
            {
                string result = this.tagName + '\t' + this.type + '\t' + this.description + '\t' + "BOOL" + '\t'
                    + string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t",  // device, address, initValue, writeInitValue, saveElement, rejectSync
                    this.device, this.address, this.initValue, this.writeInitValue, this.saveElement, this.rejectSync)
                    + string.Format("{0}\t{1}\t{2}\t\t\t\t\t\t\t\t\t\t\t",   // reverseValue, onLabel, offLabel
                    this.reverseValue, this.onLabel, this.offLabel)
                    + string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t\t",  // runAction, action, ignoreInitAction, logModel, isReportData
                    this.runAction, this.action, this.ignoreInitAction, this.logModel, this.isReportData);
                // Writing a row also clears isRealTag on the tag itself when device or address is
                // empty, so ToString can change the object.
                if(this.device == string.Empty || this.address == string.Empty)
                    isRealTag = false;
                result += string.Format("{0}\t", this.isRealTag);
                // Without an alarm the row ends with a tab. That leaves an empty column 32 in the
                // parsed row, and DigitalAlarm.Parse returns null for it.
                if (this.digitalAlarm != null) result += this.digitalAlarm.ToString();
                return result;
            }
            /// <summary>
            /// Convert.ToBoolean accepts the "True"/"False" text that bool formatting writes, in
            /// any case; other text throws FormatException, which ParseTag catches. The name is
            /// upper-cased, and rows shorter than 32 columns throw on the indexing.
            /// </summary>
            public static DigitalTag Parse(string row)
            {
                string[] splitText = row.Split('\t');
                // Column where the alarm block starts in a parsed row.
                int pos = 32;
                return new DigitalTag(null)
                {
                    uuid = splitText[0],
                    tagName = splitText[2].ToUpper(),
                    type = splitText[3],
                    description = splitText[4],
                    device = splitText[6],
                    address = splitText[7],
                    initValue = Convert.ToBoolean(splitText[8]),
                    writeInitValue = Convert.ToBoolean(splitText[9]),
                    saveElement = Convert.ToBoolean(splitText[10]),
                    rejectSync = Convert.ToBoolean(splitText[11]),
                    reverseValue = Convert.ToBoolean(splitText[12]),
                    onLabel = splitText[13],
                    offLabel = splitText[14],
                    runAction = Convert.ToBoolean(splitText[25]),
                    action = splitText[26],
                    ignoreInitAction = Convert.ToBoolean(splitText[27]),
                    logModel = splitText[28],
                    isReportData = Convert.ToBoolean(splitText[29]),
                    isRealTag = Convert.ToBoolean(splitText[31]),
                    digitalAlarm = DigitalAlarm.Parse(row, pos)
                };
            }
            #endregion
        }
        #endregion
        #region TagType.3 : AnalogTag
        /// <summary>
        /// Numeric tag with a data type, I/O link, dead band, scaling between raw and engineering
        /// ranges, unit, action script, logging, report flags and an optional alarm.
        /// </summary>
        public class AnalogTag : Tagbase
        {
            #region Construction
            /// <summary>
            /// Same copy rules as DigitalTag: the name comes from any tag, and all analog settings,
            /// including a deep-copied alarm, come only from an AnalogTag.
            /// </summary>
            [JsonConstructor]
            public AnalogTag(Tagbase Tag = null) : base(null)
            {
                type = "analog";
                if(Tag != null)
                {
                    tagName = Tag.tagName;
                }
                if (Tag is AnalogTag)
                {
                    var analogtag = Tag as AnalogTag;
                    dataType = analogtag.dataType;
                    device = analogtag.device;
                    address = analogtag.address;
                    initValue = analogtag.initValue;
                    writeInitValue = analogtag.writeInitValue;
                    saveElement = analogtag.saveElement;
                    rejectSync = analogtag.rejectSync;
                    isRealTag = (device != string.Empty && address != string.Empty) ? analogtag.isRealTag : false;
                    deadBand = analogtag.deadBand;
                    powerFactor = analogtag.powerFactor;
                    decimalPoint = analogtag.decimalPoint;
                    setScale = analogtag.setScale;
                    scaleMode = analogtag.scaleMode;
                    engMin = analogtag.engMin;
                    engMax = analogtag.engMax;
                    rawMin = analogtag.rawMin;
                    rawMax = analogtag.rawMax;
                    unit = analogtag.unit;
                    runAction = analogtag.runAction;
                    action = analogtag.action;
                    ignoreInitAction = analogtag.ignoreInitAction;
                    logModel = analogtag.logModel;
                    manualResetAcc = analogtag.manualResetAcc;
                    isReportData = analogtag.isReportData;
                    if (analogtag.analogAlarm != null)
                        analogAlarm = new AnalogAlarm(analogtag.analogAlarm);
                }
            }
            #endregion

            #region Json Properties
            /// <summary>
            /// New analog tags default to UINT16, with engMax 65535, the UINT16 entry of
            /// DataTypeMax.
            /// </summary>
            public string dataType { get; set; } = "UINT16";
            public string device { get; set; } = string.Empty;
            public string address { get; set; } = string.Empty;
            /// <summary>
            /// engMax, initValue, deadBand, setScale and engMin are all required, so an analog tag
            /// missing any of them fails to load.
            /// </summary>
            [JsonRequired] public double engMax { get; set; } = 65535;
            [JsonRequired] public double initValue { get; set; }
            public string unit { get; set; } = string.Empty;
            public bool writeInitValue { get; set; }
            public bool saveElement { get; set; }
            /// <summary>
            /// Written only when false and read as true when missing, as on DigitalTag.
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
            [DefaultValue(true)]
            public bool isRealTag { get; set; }
            public bool rejectSync { get; set; }
            [JsonRequired] public double deadBand { get; set; }
            public bool powerFactor { get; set; }
            public double decimalPoint { get; set; }
            [JsonRequired] public bool setScale { get; set; }
            public bool scaleMode { get; set; }
            [JsonRequired] public double engMin { get; set; }

            public double rawMin { get; set; }
            public double rawMax { get; set; }
            public bool runAction { get; set; }
            public string action { get; set; } = string.Empty;
            public bool ignoreInitAction { get; set; }
            public string logModel { get; set; } = string.Empty;
            [JsonProperty("reportData")]
            public bool isReportData { get; set; }
            public bool manualResetAcc { get; set; }
            [JsonProperty("alarm", Order = 2)]
            public AnalogAlarm analogAlarm;
            #endregion

            #region Serialization/ParseData
            /// <summary>
            /// As for digital tags, device, address, writeInitValue and isRealTag are written only
            /// when both device and address are non-empty.
            /// </summary>
            public bool ShouldSerializedevice()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializeaddress()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializewriteInitValue()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializesaveElement()
            {
                return this.saveElement;
            }
            public bool ShouldSerializeisRealTag()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializerejectSync()
            {
                return this.rejectSync;
            }
            public bool ShouldSerializepowerFactor()
            {
                return this.powerFactor;
            }
            public bool ShouldSerializescaleMode()
            {
                return this.scaleMode;
            }
            /// <summary>
            /// rawMin and rawMax are written only when setScale is true; otherwise they read back
            /// as 0.
            /// </summary>
            public bool ShouldSerializerawMin()
            {
                return this.setScale;
            }
            public bool ShouldSerializerawMax()
            {
                return this.setScale;
            }
            public bool ShouldSerializeunit()
            {
                return (this.unit != string.Empty);
            }
            public bool ShouldSerializeaction()
            {
                return this.action != string.Empty;
            }
            public bool ShouldSerializerunAction()
            {
                return this.action != string.Empty && this.runAction;
            }
            public bool ShouldSerializeignoreInitAction()
            {
                return this.action != string.Empty && this.ignoreInitAction;
            }
            public bool ShouldSerializelogModel()
            {
                return (this.logModel != string.Empty);
            }
            public bool ShouldSerializeisReportData()
            {
                return this.isReportData;
            }
            public bool ShouldSerializemanualResetAcc()
            {
                return this.manualResetAcc;
            }
            public bool ShouldSerializeanalogAlarm()
            {
                return this.analogAlarm != null;
            }
            /// <summary>
            /// Same two-column offset as DigitalTag: deadBand is written at column 13 and read from
            /// 15, manualResetAcc at 28 and read from 30. The alarm block starts at 30 here,
            /// followed by decimalPoint in the last column.
            /// </summary>
            public override string ToString()
            {
                string result = this.tagName + '\t' + this.type + '\t' + this.description + '\t' + this.dataType + '\t'
                    + string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t\t\t\t",    // device, address, initValue, writeInitValue, saveElement,rejectSync, null, null, null
                    this.device, this.address, this.initValue, this.writeInitValue, this.saveElement, this.rejectSync)
                    + string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t\t",  // deadBand. powerFactor, setScale, scaleMode, EngMin, EngMax, rawMin, rawMax, unit
                    this.deadBand, this.powerFactor, this.setScale, this.scaleMode, this.engMin, this.engMax, this.rawMin, this.rawMax, this.unit)
                    + string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t", // runAction, action, ignoreInitAction, logModel, isReportData, manualResetAcc
                    this.runAction, this.action, this.ignoreInitAction, this.logModel, this.isReportData, this.manualResetAcc);
                // As in DigitalTag, producing the row clears isRealTag on this tag when device or
                // address is empty.
                if (this.device == string.Empty || this.address == string.Empty)
                    isRealTag = false;
                result += string.Format("{0}\t", this.isRealTag);
                if (this.analogAlarm != null) result += this.analogAlarm.ToString();
                // decimalPoint is the last column, after the alarm columns, where Parse reads it.
                result += string.Format("\t{0}", this.decimalPoint);
                return result;
            }
            /// <summary>
            /// Numbers are parsed with the current culture, and ToString formats them with the
            /// current culture too, so rows round-trip only under the same culture settings.
            /// decimalPoint comes from the last column, and an empty last column gives 0. Without
            /// an alarm the row ends "True\t\t2": column 32 is empty, so AnalogAlarm.Parse gives
            /// null, and 2 becomes decimalPoint.
            /// </summary>
            public static AnalogTag Parse(string row)
            {
                string[] splitText = row.Split('\t');
                int pos = 32;
                return new AnalogTag(null)
                {
                    // Tagbase
                    uuid = splitText[0],
                    tagName = splitText[2].ToUpper(),
                    type = splitText[3],
                    description = splitText[4],

                    //AnalogTag
                    dataType = splitText[5],
                    device = splitText[6],
                    address = splitText[7],
                    initValue = Convert.ToDouble(splitText[8]),
                    writeInitValue = Convert.ToBoolean(splitText[9]),
                    saveElement = Convert.ToBoolean(splitText[10]),
                    rejectSync = Convert.ToBoolean(splitText[11]),
                    deadBand = Convert.ToDouble(splitText[15]),
                    powerFactor = Convert.ToBoolean(splitText[16]),
                    setScale = Convert.ToBoolean(splitText[17]),
                    scaleMode = Convert.ToBoolean(splitText[18]),
                    engMin = Convert.ToDouble(splitText[19]),
                    engMax = Convert.ToDouble(splitText[20]),
                    rawMin = Convert.ToDouble(splitText[21]),
                    rawMax = Convert.ToDouble(splitText[22]),
                    unit = splitText[23],
                    runAction = Convert.ToBoolean(splitText[25]),
                    action = splitText[26],
                    ignoreInitAction = Convert.ToBoolean(splitText[27]),
                    logModel = splitText[28],
                    isReportData = Convert.ToBoolean(splitText[29]),
                    manualResetAcc = Convert.ToBoolean(splitText[30]),
                    isRealTag = Convert.ToBoolean(splitText[31]),
                    analogAlarm = AnalogAlarm.Parse(row, pos),
                    decimalPoint = (splitText[splitText.Length - 1] != "") ? Convert.ToDouble(splitText[splitText.Length - 1]) : 0
                };
            }
            #endregion
        }
        #endregion
        #region TagType.4 : StringTag (int = words)
        /// <summary>
        /// Text tag with optional device and address, an initial text, a length and an action
        /// script; it has no logging or alarm settings.
        /// </summary>
        public class StringTag : Tagbase
        {
            #region Variable of Construction
            public string device { get; set; } = string.Empty;
            public string address { get; set; } = string.Empty;
            public string initValue { get; set; } = string.Empty;
            /// <summary>
            /// length defaults to 40 and is required in JSON. Parse reads it with ToUInt16, so 0 to
            /// 65535.
            /// </summary>
            [JsonRequired] public int length { get; set; } = 40;
            public string action { get; set; } = string.Empty;
            #endregion

            #region Construction
            /// <summary>
            /// Copies the name from any tag, and the string settings only from a StringTag. The
            /// uuid is new, and isRealTag is kept only with both device and address.
            /// </summary>
            [JsonConstructor]
            public StringTag(Tagbase Tag = null) : base(null)
            {
                type = "string";
                if (Tag != null)
                {
                    tagName = Tag.tagName;
                }
                if (Tag is StringTag)
                {
                    var stringTag = Tag as StringTag;
                    device = stringTag.device;
                    address = stringTag.address;
                    initValue = stringTag.initValue;
                    writeInitValue = stringTag.writeInitValue;
                    saveElement = stringTag.saveElement;
                    isRealTag = (device != string.Empty && address != string.Empty) ? stringTag.isRealTag : false;
                    length = stringTag.length;
                    runAction = stringTag.runAction;
                    action = stringTag.action;
                    rejectSync = stringTag.rejectSync;
                }
            }
            #endregion            

            #region Json Properties
            public bool writeInitValue { get; set; }
            public bool saveElement { get; set; }
            /// <summary>
            /// Behaves as on the other kinds: written only when false with device and address set,
            /// and read as true when missing.
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
            [DefaultValue(true)]
            public bool isRealTag { get; set; }
            public bool runAction { get; set; }
            public bool rejectSync { get; set; }
            #endregion

            #region Serialization/ParserData
            public bool ShouldSerializedevice()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializeaddress()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            /// <summary>
            /// An empty initial text is left out of the JSON.
            /// </summary>
            public bool ShouldSerializeinitValue()
            {
                return (this.initValue != string.Empty);
            }
            public bool ShouldSerializewriteInitValue()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializesaveElement()
            {
                return this.saveElement;
            }
            public bool ShouldSerializeisRealTag()
            {
                return (this.device != string.Empty && this.address != string.Empty);
            }
            public bool ShouldSerializeaction()
            {
                return (this.action != string.Empty);
            }
            public bool ShouldSerializerunAction()
            {
                return this.action != string.Empty && this.runAction;
            }
            public bool ShouldSerializerejectSync()
            {
                return this.rejectSync;
            }
            /// <summary>
            /// Same two-column offset on parse: length is written at column 22 and read from 24.
            /// isRealTag is the last column with no trailing tab, because string tags have no alarm
            /// block.
            /// </summary>
            public override string ToString()
            {
                string result = this.tagName + '\t' + this.type + '\t' + this.description + '\t' + "STRING" + '\t'
                    + string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t", // device, address, initValue, writeInitValue, saveElement, rejectSync
                    this.device, this.address, this.initValue, this.writeInitValue, this.saveElement, this.rejectSync)
                    + string.Format("\t\t\t\t\t\t\t\t\t\t\t\t{0}\t{1}\t{2}\t\t\t\t\t", // Length, runAction, Action
                    this.length, this.runAction, this.action);
                // Also clears isRealTag on this tag when device or address is empty.
                if (this.device == string.Empty || this.address == string.Empty)
                    isRealTag = false;
                return result + string.Format("{0}", this.isRealTag);
            }
            /// <summary>
            /// Converts the columns directly, so a row shorter than 32 columns, a non-boolean flag
            /// or a length outside 0 to 65535 throws, and ParseTag then returns null.
            /// </summary>
            public static StringTag Parse(string row)
            {
                string[] splitText = row.Split('\t');
                return new StringTag(null)
                {
                    uuid = splitText[0],
                    tagName = splitText[2].ToUpper(),
                    type = splitText[3],
                    description = splitText[4],
                    device = splitText[6],
                    address = splitText[7],
                    initValue = splitText[8],
                    writeInitValue = Convert.ToBoolean(splitText[9]),
                    saveElement = Convert.ToBoolean(splitText[10]),
                    rejectSync = Convert.ToBoolean(splitText[11]),
                    length = Convert.ToUInt16(splitText[24]),
                    runAction = Convert.ToBoolean(splitText[25]),
                    action = splitText[26],
                    isRealTag = Convert.ToBoolean(splitText[31])
                };
            }
            #endregion
        }
        #endregion

        #region Alarm Condition Class
        #region OffAlarm data
        /// <summary>
        /// Message settings for one alarm state: an optional comment with its group, a label and an
        /// action. AckAlarm and OnAlarm extend it, and both alarm classes embed it.
        /// </summary>
        public class OffAlarm
        {
            public string group { get; set; } = string.Empty;
            public string comment { get; set; } = string.Empty;
            public string label { get; set; } = string.Empty;
            public string action { get; set; } = string.Empty;
            public bool useComment { get; set; }
            /// <summary>
            /// Copies all five fields from copy; with null, every field keeps its default.
            /// </summary>
            public OffAlarm(OffAlarm copy = null)
            {
                if(copy!=null)
                {
                    useComment = copy.useComment;
                    group = copy.group;
                    comment = copy.comment;
                    label = copy.label;
                    action = copy.action;
                }
            }
            /// <summary>
            /// A block counts as set when comment is on, or a label or an action exists; group or
            /// comment text alone does not count. The alarm classes use this to decide whether to
            /// write the block.
            /// </summary>
            public virtual bool IsValid()
            {
                if (useComment || label != string.Empty || action != string.Empty)
                    return true;
                else
                    return false;
            }
            public bool ShouldSerializeuseComment()
            {
                return this.useComment;
            }
            /// <summary>
            /// group and comment are written only while useComment is on; with it off they are
            /// dropped on save even if filled.
            /// </summary>
            public bool ShouldSerializegroup()
            {
                return this.useComment && this.group != string.Empty;
            }
            public bool ShouldSerializecomment()
            {
                return this.useComment && this.comment != string.Empty;
            }
            public bool ShouldSerializelabel()
            {
                return this.label != string.Empty;
            }
            public bool ShouldSerializeaction()
            {
                return this.action != string.Empty;
            }

            /// <summary>
            /// Five columns in the order Parse reads them.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0}\t{1}\t{2}\t{3}\t{4}",
                    this.useComment, this.group, this.comment, this.label, this.action);
            }
            /// <summary>
            /// Reads five columns from index, and each column past the row end gives its default,
            /// so a short row yields an empty block. A first column that is present but not "True"
            /// or "False", the empty string included, makes Convert.ToBoolean throw.
            /// </summary>
            public static OffAlarm Parse(string row, int index)
            {
                string[] splitText = row.Split('\t');
                int size = splitText.Count();

                return new OffAlarm(null)
                {
                    useComment = (index < size) ? Convert.ToBoolean(splitText[index]) : false,
                    group = (index + 1 < size) ? splitText[index+1] : string.Empty, 
                    comment = (index + 2 < size) ? splitText[index+2] : string.Empty, 
                    label = (index + 3 < size) ? splitText[index+3] : string.Empty, 
                    action = (index + 4 < size) ? splitText[index+4] : string.Empty
                };
            }
        }
        #endregion
        #region AckAlarm Data
        /// <summary>
        /// Acknowledgement settings: the OffAlarm fields plus ack-all, sign and two-factor flags
        /// and an authorization group.
        /// </summary>
        public class AckAlarm : OffAlarm
        {
            public string authGroup { get; set; } = string.Empty;
            public AckAlarm(AckAlarm copy = null) : base(null)
            {
                if (copy != null)
                {
                    useComment = copy.useComment;
                    group = copy.group;
                    comment = copy.comment;
                    label = copy.label;
                    action = copy.action;
                    ackAllEnable = copy.ackAllEnable;
                    useSign = copy.useSign;
                    twoFactor = copy.twoFactor;
                    authGroup = copy.authGroup;
                }
            }
            public bool ackAllEnable { get; set; }
            public bool useSign { get; set; }
            public bool twoFactor { get; set; }

            /// <summary>
            /// Also counts as set when only signing or two-factor is on, even without comment,
            /// label or action.
            /// </summary>
            public override bool IsValid()
            {
                if (!base.IsValid())
                {
                    if (useSign || twoFactor)
                        return true;
                    else return false;
                }
                else return true;
            }
            /// <summary>
            /// ackAllEnable is written only when an action exists.
            /// </summary>
            public bool ShouldSerializeackAllEnable()
            {
                return this.action.Length > 0 && this.ackAllEnable;
            }
            public bool ShouldSerializeuseSign()
            {
                return this.useSign;
            }
            /// <summary>
            /// twoFactor and authGroup are written only while useSign is on, so turning signing off
            /// drops both on save.
            /// </summary>
            public bool ShouldSerializetwoFactor()
            {
                return this.useSign && this.twoFactor;
            }
            public bool ShouldSerializeauthGroup()
            {
                return this.useSign && this.twoFactor;
            }
            /// <summary>
            /// Nine columns: the five OffAlarm ones, then ackAllEnable, useSign, twoFactor and
            /// authGroup. Both alarm classes place this block at offsets 13 to 21.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}",
                    this.useComment, this.group, this.comment, this.label, this.action, this.ackAllEnable, this.useSign, this.twoFactor, this.authGroup);
            }
            /// <summary>
            /// The new keyword hides OffAlarm.Parse. Columns past the row end give defaults, as in
            /// the base.
            /// </summary>
            public static new AckAlarm Parse(string row, int index)
            {
                string[] splitText = row.Split('\t');
                int size = splitText.Count();

                return new AckAlarm(null)
                {
                    useComment = (index<size) ? Convert.ToBoolean(splitText[index]) : false,
                    group = (index + 1 < size) ? splitText[index + 1] : string.Empty,
                    comment = (index + 2 < size) ? splitText[index + 2] : string.Empty,
                    label = (index + 3 < size) ? splitText[index + 3] : string.Empty,
                    action = (index + 4 < size) ? splitText[index + 4] : string.Empty,
                    ackAllEnable = (index + 5 < size) ? Convert.ToBoolean(splitText[index + 5]) : false,
                    useSign = (index + 6 < size) ? Convert.ToBoolean(splitText[index + 6]) : false,
                    twoFactor = (index + 7 < size) ? Convert.ToBoolean(splitText[index + 7]) : false,
                    authGroup = (index + 8 < size) ? splitText[index + 8] : string.Empty,
                };
            }
        }
        #endregion
        #region Digital Alarm setting
        /// <summary>
        /// Digital alarm: type, enable flag, priority, zone and delay, plus off, acknowledge and on
        /// message blocks.
        /// </summary>
        public class DigitalAlarm
        {
            /// <summary>
            /// A new uuid is generated for each instance; the copy constructor does not copy it.
            /// </summary>
            [JsonRequired] public string uuid { get; set; } = Guid.NewGuid().ToString();
            [JsonRequired, JsonProperty("type")] public int AlarmType { get; set; } = 1;     // (0) off (1) on (2) off->on (3) on->off (4) off<->on
            [JsonRequired, JsonProperty("enable")] public bool AlarmEnable { get; set; } = true;    // Enable
            [JsonRequired, JsonProperty("priority")] public int AlarmLevel { get; set; } = 1;   // Priority

            //AlarmGroup, Comment, Action, Synth = off case
            public OffAlarm offData { get; set; } = new OffAlarm(null);
            //group, comment, checkbox, label, action, enable, twf, sign, auth 
            public AckAlarm ackData { get; set; } = new AckAlarm(null);
            //group, comment, action, label = on event
            public OffAlarm onData { get; set; } = new OffAlarm(null);
            
            #region Construction
            /// <summary>
            /// Copies the settings and deep-copies all three blocks, so editing the copy leaves the
            /// original alone.
            /// </summary>
            public DigitalAlarm(DigitalAlarm oldD = null)
            {
                if (oldD != null)
                {
                    AlarmType = oldD.AlarmType;
                    AlarmEnable = oldD.AlarmEnable;
                    AlarmLevel = oldD.AlarmLevel;
                    AlarmZone = oldD.AlarmZone;
                    AlarmDelay = oldD.AlarmDelay;

                    offData = new OffAlarm(oldD.offData);
                    ackData = new AckAlarm(oldD.ackData);
                    onData = new OffAlarm(oldD.onData);
                }
            }
            #endregion

            /// <summary>
            /// zone indexes AlarmZoneStr, so 0 to 15. TagTable divides delay by 10.
            /// </summary>
            [JsonRequired, JsonProperty("zone")] public int AlarmZone { get; set; } = 0;
            [JsonRequired, JsonProperty("delay")] public int AlarmDelay { get; set; } = 0;

            #region Data Serialization (Render/Parse)
            /// <summary>
            /// Each block is written only when IsValid reports content. A block missing on read
            /// keeps its empty initializer instance.
            /// </summary>
            public bool ShouldSerializeoffData()
            {
                return this.offData.IsValid();
            }
            public bool ShouldSerializeackData()
            {
                return this.ackData.IsValid();
            }
            public bool ShouldSerializeonData()
            {
                return this.onData.IsValid();
            }

            /// <summary>
            /// Columns from the alarm start: 0 uuid, 1 to 5 settings, 6 and 7 empty, 8 to 12 off
            /// block, 13 to 21 ack block, 22 to 26 on block. These match the offsets used in Parse.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t\t\t",
                    uuid, AlarmType, AlarmEnable, AlarmLevel, AlarmZone, AlarmDelay) + offData.ToString() + '\t' + ackData.ToString() + '\t' + onData.ToString();
            }
            /// <summary>
            /// Returns null, meaning no alarm, when the row ends at or just after index or the uuid
            /// column is empty.
            /// </summary>
            public static DigitalAlarm Parse (string row, int index)
            {
                string[] splitText = row.Split('\t');
                // Example: a digital row without an alarm has 33 columns with an empty column 32;
                // 33 is not greater than 33, so the result is null.
                if (splitText.Count() <= (index + 1) || splitText[index].Length < 1) return null;
                return new DigitalAlarm(null)
                {
                    uuid = splitText[index],
                    AlarmType = Convert.ToInt16(splitText[index+1]),
                    AlarmEnable = Convert.ToBoolean(splitText[index+2]),
                    AlarmLevel = Convert.ToInt16(splitText[index+3]),
                    AlarmZone = Convert.ToInt16(splitText[index+4]),
                    AlarmDelay = Convert.ToInt32(splitText[index+5]),
                    offData = OffAlarm.Parse(row, index + 8),
                    ackData = AckAlarm.Parse(row, index + 13),
                    onData = OffAlarm.Parse(row, index + 22),
                };
            }
            #endregion
        }
        #endregion
        #region Analog Alarm setting
        /// <summary>
        /// Analog alarm: type, enable flag, priority, zone, delay, hysteresis and target, with off
        /// and acknowledge blocks and a list of OnAlarm levels.
        /// </summary>
        public class AnalogAlarm
        {
            [JsonRequired] public string uuid { get; set; } = Guid.NewGuid().ToString();
            [JsonRequired, JsonProperty("enable")] public bool AlarmEnable { get; set; } = true;
            [JsonRequired, JsonProperty("priority")] public int AlarmLevel { get; set; } = 1;

            //AlarmGroup, Comment, Action, Synth = normal case
            public OffAlarm offData { get; set; } = new OffAlarm(null);
            //group, comment, checkbox, label, action, enable, twf, sign, auth 
            public AckAlarm ackData { get; set; } = new AckAlarm(null);

            #region Construction
            /// <summary>
            /// Copies the settings, including target, deep-copies both blocks, and appends a copy
            /// of each level to the empty list from the initializer. The uuid stays new.
            /// </summary>
            public AnalogAlarm(AnalogAlarm oldA = null)
            {
                if(oldA != null)
                {
                    AlarmType = oldA.AlarmType;
                    AlarmEnable = oldA.AlarmEnable;
                    AlarmLevel = oldA.AlarmLevel;
                    AlarmZone = oldA.AlarmZone;
                    AlarmDelay = oldA.AlarmDelay;
                    AlarmHysteresis = oldA.AlarmHysteresis;
                    target = oldA.target;

                    offData = new OffAlarm(oldA.offData);
                    ackData = new AckAlarm(oldA.ackData);
                    foreach(var item in oldA.onData)
                    {
                        onData.Add(new OnAlarm(item));
                    }
                }
            }
            #endregion

            [JsonRequired, JsonProperty("type")] public int AlarmType { get; set; } = 0;           // (0) value, (1) deviation, (2) rate of change
            [JsonRequired, JsonProperty("zone")] public int AlarmZone { get; set; } = 0;
            [JsonRequired, JsonProperty("delay")] public int AlarmDelay { get; set; } = 0;
            [JsonRequired, JsonProperty("hysteresis")] public double AlarmHysteresis { get; set; } = 0; // analog only
            /// <summary>
            /// target is written only for AlarmType 1.
            /// </summary>
            public double target { get; set; } = 0;

            /// <summary>
            /// Required in JSON, so an analog alarm must carry the list, empty or not.
            /// </summary>
            [JsonRequired]
            public List<OnAlarm> onData { get; set; } = new List<OnAlarm>();

            /// <summary>
            /// One alarm level: the OffAlarm fields plus index, value and included. It takes eight
            /// columns in a row.
            /// </summary>
            public class OnAlarm : OffAlarm
            {
                public bool included { get; set; } = true;
                public OnAlarm(OnAlarm copy = null) : base(null)
                {
                    if(copy!=null)
                    {
                        useComment = copy.useComment;
                        group = copy.group;
                        comment = copy.comment;
                        label = copy.label;
                        action = copy.action;
                        index = copy.index;
                        value = copy.value;
                        included = copy.included;
                    }
                }
                [JsonRequired]
                public int index { get; set; } = 0;
                [JsonRequired]
                public double value { get; set; } = 0;
                public bool ShouldSerializeincluded()
                {
                    return this.included;
                }
                public override string ToString()
                {
                    return string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}",
                        this.useComment, this.group, this.comment, this.label, this.action, this.index, this.value, this.included);
                }
                /// <summary>
                /// Returns null unless all eight columns from index exist and the first is
                /// non-empty. In the initializer, the left-hand index is the property, while
                /// splitText[index] uses the parameter.
                /// </summary>
                public static OnAlarm Parse(string row, int index)
                {
                    string[] splitText = row.Split('\t');
                    if (splitText.Count() < index + 8 || splitText[index].Equals("")) return null;
                    return new OnAlarm(null)
                    {
                        useComment = Convert.ToBoolean(splitText[index]),
                        group = splitText[index+1],
                        comment = splitText[index+2],
                        label = splitText[index+3],
                        action = splitText[index+4],
                        index = Convert.ToInt16(splitText[index+5]),
                        value = Convert.ToDouble(splitText[index+6]),
                        included = Convert.ToBoolean(splitText[index+7])
                    };
                }
                /// <summary>
                /// Reads at most four levels of eight columns each; from 22 that means blocks at
                /// 22, 30, 38 and 46. It stops at the first missing block and copies each parsed
                /// level into the list.
                /// </summary>
                public static List<OnAlarm> ParseList(string row, int index)
                {
                    List<OnAlarm> list = new List<OnAlarm>();
                    for(int i=0; i<4; i++)
                    {
                        var one = Parse(row, index + i * 8);
                        if (one == null)
                            break;
                        list.Add(new OnAlarm(one));
                    }
                    return list;
                }
            }

            #region Serialization/ParseData
            /// <summary>
            /// The target value is written only for AlarmType 1.
            /// </summary>
            public bool ShouldSerializetarget()
            {
                return (this.AlarmType == 1);
            }
            public bool ShouldSerializeoffData()
            {
                return this.offData.IsValid();
            }
            public bool ShouldSerializeackData()
            {
                return this.ackData.IsValid();
            }

            /// <summary>
            /// Columns: 0 uuid, 1 to 7 settings including hysteresis and target, 8 to 12 off block,
            /// 13 to 21 ack block, then eight columns per level from 22.
            /// </summary>
            public override string ToString()
            {
                string result = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t",
                    uuid, AlarmType, AlarmEnable, AlarmLevel, AlarmZone, AlarmDelay, AlarmHysteresis, target)
                    + offData.ToString() + '\t' + ackData.ToString();
                // Writes every level in the list; ParseList reads back only the first four.
                foreach (var one in onData)
                    result += '\t' + one.ToString();
                return result;
            }
            /// <summary>
            /// Same null rule as DigitalAlarm.Parse: a row ending at or just after index, or an
            /// empty uuid column, means no alarm.
            /// </summary>
            public static AnalogAlarm Parse(string row, int index)
            {
                string[] splitText = row.Split('\t');
                if (splitText.Count() <= (index + 1) || splitText[index].Length < 1) return null;
                return new AnalogAlarm(null)
                {
                    uuid = splitText[index],
                    AlarmType = Convert.ToInt16(splitText[index+1]),
                    AlarmEnable = Convert.ToBoolean(splitText[index+2]),
                    AlarmLevel = Convert.ToInt16(splitText[index+3]),
                    AlarmZone = Convert.ToInt16(splitText[index+4]),
                    AlarmDelay = Convert.ToInt32(splitText[index+5]),
                    AlarmHysteresis = Convert.ToDouble(splitText[index+6]),
                    target = Convert.ToDouble(splitText[index+7]),
                    offData = OffAlarm.Parse(row, index + 8),
                    ackData = AckAlarm.Parse(row, index + 13),
                    onData = OnAlarm.ParseList(row, index+22)
                };
            }
            #endregion
        }
        #endregion
        #endregion
        #endregion
    }
}
