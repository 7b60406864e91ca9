/*
 * Defines the objects that the tag editor's descriptor-driven property editors show for alarm
 * settings, plus the converter and attributes that shape how they display. Digital and analog
 * settings are copied in from Database alarm records section by section (on, acknowledge, off),
 * and attributes group each property under a category and label looked up by key in
 * Program.resManager. The analog limits are nested objects: AlarmConverter turns typed text into a
 * new limit object and carries over the other members from the object the settings instance
 * already holds. Resource text that is missing shows as the key in double brackets.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;


namespace TDBEditor
{
    /// <summary>
    /// TAG DATABASE(TAG 정보 조회/수정/생성 등) 폼
    /// </summary>
    public partial class TagEditForm : XtraForm
    {
        #region Member Variables

        /// <summary>
        /// 디지털 알람 설정 전달용
        /// </summary>
        public class DigitalAlarmSettings
        {
            /// <summary>
            /// Every string starts empty rather than null and every flag false; UseSign and
            /// TwoFactor keep their default false, and AuthGroup keeps its empty initializer.
            /// </summary>
            public DigitalAlarmSettings()
            {
                this.OnUseComment = false;
                this.OnCommentGroup = "";
                this.OnCommentRow = "";
                this.OnLabel = "";
                this.OnAction = "";

                this.AckUseComment = false;
                this.AckCommentGroup = "";
                this.AckCommentRow = "";
                this.AckLabel = "";
                this.AckAction = "";
                this.AckAllEnable = false;

                this.OffUseComment = false;
                this.OffCommentGroup = "";
                this.OffCommentRow = "";
                this.OffLabel = "";
                this.OffAction = "";
            }

            /// <summary>
            /// Copies each section of the record field by field: on and off data give comment flag,
            /// comment group, comment row, label and action, and ack data adds acknowledge-all,
            /// sign, two-factor and authorization group. dA must not be null. Strings are taken as
            /// they are, so a null string in the record stays null here, unlike with the default
            /// constructor.
            /// </summary>
            public DigitalAlarmSettings(Database.DigitalAlarm dA)
            {
                this.OnUseComment = dA.onData.useComment;
                this.OnCommentGroup = dA.onData.group;
                this.OnCommentRow = dA.onData.comment;
                this.OnLabel = dA.onData.label;
                this.OnAction = dA.onData.action;

                this.AckUseComment = dA.ackData.useComment;
                this.AckCommentGroup = dA.ackData.group;
                this.AckCommentRow = dA.ackData.comment;
                this.AckLabel = dA.ackData.label;
                this.AckAction = dA.ackData.action;
                this.AckAllEnable = dA.ackData.ackAllEnable;
                this.UseSign = dA.ackData.useSign;
                this.TwoFactor = dA.ackData.twoFactor;
                this.AuthGroup = dA.ackData.authGroup;

                this.OffUseComment = dA.offData.useComment;
                this.OffCommentGroup = dA.offData.group;
                this.OffCommentRow = dA.offData.comment;
                this.OffLabel = dA.offData.label;
                this.OffAction = dA.offData.action;
            }

            /// <summary>
            /// Category_AlarmOn, Category_AlarmAck and Category_AlarmOff are the resource keys that
            /// group the properties; UseComment, Label and Action reuse one display key in every
            /// section, so only the category tells the three apart.
            /// </summary>
            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_UseComment", typeof(TagEditForm))]
            public bool OnUseComment { get; set; }

            /// <summary>
            /// Comment group and row are public fields, not properties, so TypeDescriptor does not
            /// list them; they are carried with the object without being shown. The ack and off
            /// pairs work the same way.
            /// </summary>
            public string OnCommentGroup;
            public string OnCommentRow;

            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Label", typeof(TagEditForm))]
            public string OnLabel { get; set; }

            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Action", typeof(TagEditForm))]
            public string OnAction { get; set; }

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_UseComment", typeof(TagEditForm))]
            public bool AckUseComment { get; set; }

            public string AckCommentGroup;
            public string AckCommentRow;

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Label", typeof(TagEditForm))]
            public string AckLabel { get; set; }

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Action", typeof(TagEditForm))]
            public string AckAction { get; set; }

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_EnableAllAckAction", typeof(TagEditForm))]
            public bool AckAllEnable { get; set; }

            /// <summary>
            /// Sign, two-factor and authorization group exist only in the acknowledge section,
            /// matching the ack data of the record they are read from.
            /// </summary>
            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Sign", typeof(TagEditForm))]
            public bool UseSign { get; set; }

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_TwoFactor", typeof(TagEditForm))]
            public bool TwoFactor { get; set; }

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Group", typeof(TagEditForm))]
            public string AuthGroup { get; set; } = string.Empty;

            [LocalizedCategory("Category_AlarmOff", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_UseComment", typeof(TagEditForm))]
            public bool OffUseComment { get; set; }

            public string OffCommentGroup;
            public string OffCommentRow;

            [LocalizedCategory("Category_AlarmOff", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Label", typeof(TagEditForm))]
            public string OffLabel { get; set; }

            [LocalizedCategory("Category_AlarmOff", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Action", typeof(TagEditForm))]
            public string OffAction { get; set; }
        }

        /// <summary>
        /// One analog limit level (HiHi, Hi, Lo or LoLo) shown as an expandable row: the collapsed
        /// text is Value and the nested members are that level's on-alarm options. AlarmConverter
        /// recognises it by the type name "ValueType", so renaming the class sends it to the base
        /// converter instead.
        /// </summary>
        public class ValueType
        {
            [LocalizedDisplayName("DspName_Included", typeof(TagEditForm))]
            public bool Included { get; set; } = true;

            /// <summary>
            /// Null means no limit is set; it displays as empty text and is what input without a
            /// leading number produces.
            /// </summary>
            [LocalizedDisplayName("DspName_Value", typeof(TagEditForm))]
            public double? Value { get; set; }

            [LocalizedDisplayName("DspName_UseComment", typeof(TagEditForm))]
            public bool OnUseComment { get; set; }

            /// <summary>
            /// Hidden by being fields, these are still copied by AlarmConverter together with the
            /// visible members.
            /// </summary>
            public string OnCommentGroup = string.Empty;
            public string OnCommentRow = string.Empty;

            [LocalizedDisplayName("DspName_Label", typeof(TagEditForm))]
            public string Label { get; set; } = string.Empty;

            [LocalizedDisplayName("DspName_Action", typeof(TagEditForm))]
            public string Action { get; set; } = string.Empty;

            /// <summary>
            /// This is the text shown on the collapsed grid row and the text handed back to
            /// ConvertFrom. A null value shows as empty, so clearing the limit is a round trip. The
            /// format follows the current culture; AlarmConverter reads its dot or comma decimal
            /// back.
            /// </summary>
            public override string ToString()
            {
                return $"{this.Value}";
            }
        }

        /// <summary>
        /// Deviation limit with the same on-alarm options as ValueType but no Included flag;
        /// AlarmConverter matches it by the type name "DeviationType".
        /// </summary>
        public class DeviationType
        {
            [LocalizedDisplayName("DspName_Value", typeof(TagEditForm))]
            public double? Value { get; set; }

            [LocalizedDisplayName("DspName_UseComment", typeof(TagEditForm))]
            public bool OnUseComment { get; set; }

            public string OnCommentGroup = string.Empty;
            public string OnCommentRow = string.Empty;

            [LocalizedDisplayName("DspName_Label", typeof(TagEditForm))]
            public string Label { get; set; } = string.Empty;

            [LocalizedDisplayName("DspName_Action", typeof(TagEditForm))]
            public string Action { get; set; } = string.Empty;

            /// <summary>
            /// Same round trip as ValueType.ToString: null shows as empty, and the number text is
            /// what AlarmConverter parses back.
            /// </summary>
            public override string ToString()
            {
                return $"{this.Value}";
            }
        }

        /// <summary>
        /// Rate-of-change limit laid out like DeviationType; AlarmConverter matches it by the exact
        /// type name "RateofChangeType", casing included.
        /// </summary>
        public class RateofChangeType
        {
            [LocalizedDisplayName("DspName_Value", typeof(TagEditForm))]
            public double? Value { get; set; }

            [LocalizedDisplayName("DspName_UseComment", typeof(TagEditForm))]
            public bool OnUseComment { get; set; }

            public string OnCommentGroup = string.Empty;
            public string OnCommentRow = string.Empty;

            [LocalizedDisplayName("DspName_Label", typeof(TagEditForm))]
            public string Label { get; set; } = string.Empty;

            [LocalizedDisplayName("DspName_Action", typeof(TagEditForm))]
            public string Action { get; set; } = string.Empty;

            public override string ToString()
            {
                return $"{this.Value}";
            }
        }

        /// <summary>
        /// Analog alarm settings: on-alarm limits as expandable nested objects, a deviation
        /// reference value, and acknowledge and off sections laid out like DigitalAlarmSettings.
        /// AlarmConverter casts its context instance to this class, so it works only on properties
        /// of this class.
        /// </summary>
        public class AnalogAlarmSettings
        {
            /// <summary>
            /// Sets only the ack and off sections; each limit object comes from its property
            /// initializer with Value null, and AlarmDeviationRefValue stays null.
            /// </summary>
            public AnalogAlarmSettings()
            {
                this.AckUseComment = false;
                this.AckCommentGroup = "";
                this.AckCommentRow = "";
                this.AckLabel = "";
                this.AckAction = "";
                this.AckAllEnable = false;

                this.OffUseComment = false;
                this.OffCommentGroup = "";
                this.OffCommentRow = "";
                this.OffLabel = "";
                this.OffAction = "";
            }

            /// <summary>
            /// Reads only the ack and off sections of aA; the HiHi to RoC limits and
            /// AlarmDeviationRefValue keep their initializer defaults (Value null, Included true),
            /// so no limit data comes from the record here.
            /// </summary>
            public AnalogAlarmSettings(Database.AnalogAlarm aA)
            {
                this.AckUseComment = aA.ackData.useComment;
                this.AckCommentGroup = aA.ackData.group;
                this.AckCommentRow = aA.ackData.comment;
                this.AckLabel = aA.ackData.label;
                this.AckAction = aA.ackData.action;
                this.AckAllEnable = aA.ackData.ackAllEnable;
                this.UseSign = aA.ackData.useSign;
                this.TwoFactor = aA.ackData.twoFactor;
                this.AuthGroup = aA.ackData.authGroup;

                this.OffUseComment = aA.offData.useComment;
                this.OffCommentGroup = aA.offData.group;
                this.OffCommentRow = aA.offData.comment;
                this.OffLabel = aA.offData.label;
                this.OffAction = aA.offData.action;
            }

            /// <summary>
            /// A fixed DisplayName, not a resource key, so the four level names are not translated.
            /// AlarmConverter's switch finds this property by its nameof name.
            /// </summary>
            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [DisplayName("HiHi")]
            [TypeConverter(typeof(AlarmConverter))]
            public ValueType AlarmHiHi { get; set; } = new ValueType();

            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [DisplayName("Hi")]
            [TypeConverter(typeof(AlarmConverter))]
            public ValueType AlarmHi { get; set; } = new ValueType();

            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [DisplayName("Lo")]
            [TypeConverter(typeof(AlarmConverter))]
            public ValueType AlarmLo { get; set; } = new ValueType();

            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [DisplayName("LoLo")]
            [TypeConverter(typeof(AlarmConverter))]
            public ValueType AlarmLoLo { get; set; } = new ValueType();

            /// <summary>
            /// Major and minor deviations share DeviationType; AlarmConverter tells them apart only
            /// by property name.
            /// </summary>
            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_MajorDev", typeof(TagEditForm))]
            [TypeConverter(typeof(AlarmConverter))]
            public DeviationType AlarmMajorDeviation { get; set; } = new DeviationType();

            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_MinorDev", typeof(TagEditForm))]
            [TypeConverter(typeof(AlarmConverter))]
            public DeviationType AlarmMinorDeviation { get; set; } = new DeviationType();

            /// <summary>
            /// Has no AlarmConverter, so its text is not read through the leading-number rule that
            /// the limit rows use.
            /// </summary>
            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_RefValue", typeof(TagEditForm))]
            public double? AlarmDeviationRefValue { get; set; }

            [LocalizedCategory("Category_AlarmOn", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_RocValue", typeof(TagEditForm))]
            [TypeConverter(typeof(AlarmConverter))]
            public RateofChangeType AlarmRoC { get; set; } = new RateofChangeType();

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_UseComment", typeof(TagEditForm))]
            public bool AckUseComment { get; set; }

            /// <summary>
            /// Unlike in the digital class these fields start as empty strings from their
            /// initializers, which the Database constructor then overwrites.
            /// </summary>
            public string AckCommentGroup = string.Empty;
            public string AckCommentRow = string.Empty;

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Label", typeof(TagEditForm))]
            public string AckLabel { get; set; }

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Action", typeof(TagEditForm))]
            public string AckAction { get; set; }

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_EnableAllAckAction", typeof(TagEditForm))]
            public bool AckAllEnable { get; set; }

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Sign", typeof(TagEditForm))]
            public bool UseSign { get; set; }

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_TwoFactor", typeof(TagEditForm))]
            public bool TwoFactor { get; set; }

            [LocalizedCategory("Category_AlarmAck", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Group", typeof(TagEditForm))]
            public string AuthGroup { get; set; } = string.Empty;

            [LocalizedCategory("Category_AlarmOff", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_UseComment", typeof(TagEditForm))]
            public bool OffUseComment { get; set; }

            public string OffCommentGroup = string.Empty;
            public string OffCommentRow = string.Empty;

            [LocalizedCategory("Category_AlarmOff", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Label", typeof(TagEditForm))]
            public string OffLabel { get; set; }

            [LocalizedCategory("Category_AlarmOff", typeof(TagEditForm))]
            [LocalizedDisplayName("DspName_Action", typeof(TagEditForm))]
            public string OffAction { get; set; }
        }

        /// <summary>
        /// Makes each limit object expand into its members while its collapsed row accepts typed
        /// text. Typing replaces the whole limit object: ConvertFrom builds a new one from the
        /// parsed number, copies the other members from the current object, and the returned object
        /// becomes the new property value.
        /// </summary>
        public class AlarmConverter : ExpandableObjectConverter
        {
            /// <summary>
            /// Accepts any source type, because the value is turned into text with ToString before
            /// parsing and only that text matters.
            /// </summary>
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return true;
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                // Null input is rejected with the base converter's conversion exception rather
                // than clearing the limit; empty text fails the match below and does clear it.
                if (value == null)
                {
                    throw this.GetConvertFromException(value);
                }

                // Only a leading number is taken, with an optional minus sign, an optional
                // fractional part after a dot or a comma and an optional exponent, so "12.5 (HiHi)"
                // and "12,5" yield 12.5 and "1E-05" yields 0.00001. A leading plus sign does not
                // match. Input with no leading number leaves the value null, which clears the limit.
                Match imatch = Regex.Match(value.ToString(), @"^(?<Value>-?\d+([.,]\d+)?([eE][-+]?\d+)?)");
                // The matched number is read with a dot as the decimal separator, whatever the
                // current culture.
                string number = imatch.Groups["Value"].Value.Replace(',', '.');

                // The context must not be null and its instance must be an AnalogAlarmSettings, or
                // the cast fails; the instance supplies the current members to carry over.
                AnalogAlarmSettings aA = (AnalogAlarmSettings)context.Instance;
                // The simple type name of the edited property picks the limit kind, and the
                // property's own name picks which existing object to copy from.
                string t = context.PropertyDescriptor.PropertyType.Name;

                string name = context.PropertyDescriptor.Name;
                if (t.Equals("ValueType"))
                {
                    ValueType v = new ValueType();

                    // Worked example: typing "-3,25" on the HiHi row matches "-3,25", becomes
                    // "-3.25" and parses to -3.25; "abc" fails the match and sets Value to null
                    // without parsing.
                    if (imatch.Success)
                        v.Value = double.Parse(number, CultureInfo.InvariantCulture);
                    else
                        v.Value = null;

                    // Copies everything but Value from the current level, so retyping the number
                    // keeps Included, comment settings, label and action. A property name not
                    // listed here leaves the new object's defaults (Included true, empty strings).
                    switch (name)
                    {
                        case nameof(AnalogAlarmSettings.AlarmHiHi):
                            v.Included = aA.AlarmHiHi.Included;
                            v.OnUseComment = aA.AlarmHiHi.OnUseComment;
                            v.OnCommentGroup = aA.AlarmHiHi.OnCommentGroup;
                            v.OnCommentRow = aA.AlarmHiHi.OnCommentRow;
                            v.Label = aA.AlarmHiHi.Label;
                            v.Action = aA.AlarmHiHi.Action;
                            break;
                        case nameof(AnalogAlarmSettings.AlarmHi):
                            v.Included = aA.AlarmHi.Included;
                            v.OnUseComment = aA.AlarmHi.OnUseComment;
                            v.OnCommentGroup = aA.AlarmHi.OnCommentGroup;
                            v.OnCommentRow = aA.AlarmHi.OnCommentRow;
                            v.Label = aA.AlarmHi.Label;
                            v.Action = aA.AlarmHi.Action;
                            break;
                        case nameof(AnalogAlarmSettings.AlarmLo):
                            v.Included = aA.AlarmLo.Included;
                            v.OnUseComment = aA.AlarmLo.OnUseComment;
                            v.OnCommentGroup = aA.AlarmLo.OnCommentGroup;
                            v.OnCommentRow = aA.AlarmLo.OnCommentRow;
                            v.Label = aA.AlarmLo.Label;
                            v.Action = aA.AlarmLo.Action;
                            break;
                        case nameof(AnalogAlarmSettings.AlarmLoLo):
                            v.Included = aA.AlarmLoLo.Included;
                            v.OnUseComment = aA.AlarmLoLo.OnUseComment;
                            v.OnCommentGroup = aA.AlarmLoLo.OnCommentGroup;
                            v.OnCommentRow = aA.AlarmLoLo.OnCommentRow;
                            v.Label = aA.AlarmLoLo.Label;
                            v.Action = aA.AlarmLoLo.Action;
                            break;
                    }
                    return v;
                }
                else if (t.Equals("DeviationType"))
                {
                    DeviationType d = new DeviationType();

                    if (imatch.Success)
                        d.Value = double.Parse(number, CultureInfo.InvariantCulture);
                    else
                        d.Value = null;

                    // Any deviation property other than AlarmMajorDeviation takes its members from
                    // AlarmMinorDeviation.
                    if (name.Equals(nameof(AnalogAlarmSettings.AlarmMajorDeviation)))
                    {
                        d.OnUseComment = aA.AlarmMajorDeviation.OnUseComment;
                        d.OnCommentGroup = aA.AlarmMajorDeviation.OnCommentGroup;
                        d.OnCommentRow = aA.AlarmMajorDeviation.OnCommentRow;
                        d.Label = aA.AlarmMajorDeviation.Label;
                        d.Action = aA.AlarmMajorDeviation.Action;
                    }
                    else
                    {
                        d.OnUseComment = aA.AlarmMinorDeviation.OnUseComment;
                        d.OnCommentGroup = aA.AlarmMinorDeviation.OnCommentGroup;
                        d.OnCommentRow = aA.AlarmMinorDeviation.OnCommentRow;
                        d.Label = aA.AlarmMinorDeviation.Label;
                        d.Action = aA.AlarmMinorDeviation.Action;
                    }
                    return d;
                }
                else if (t.Equals("RateofChangeType"))
                {
                    RateofChangeType r = new RateofChangeType();

                    if (imatch.Success)
                        r.Value = double.Parse(number, CultureInfo.InvariantCulture);
                    else
                        r.Value = null;

                    // Only one rate-of-change property exists, so its members come from AlarmRoC
                    // in every case.
                    r.OnUseComment = aA.AlarmRoC.OnUseComment;
                    r.OnCommentGroup = aA.AlarmRoC.OnCommentGroup;
                    r.OnCommentRow = aA.AlarmRoC.OnCommentRow;
                    r.Label = aA.AlarmRoC.Label;
                    r.Action = aA.AlarmRoC.Action;

                    return r;
                }

                // Types other than the three limit kinds are passed to the base converter with the
                // original value.
                return base.ConvertFrom(context, culture, value);
            }
        }

        /// <summary>
        /// Three alarm states with the implicit values 0, 1 and 2 in declaration order; reordering
        /// them changes those numbers.
        /// </summary>
        public enum AlarmStatus
        {
            OffAlarm,
            OnAlarm,
            AckAlarm,
        }
        #endregion
    }

    /// <summary>
    /// Category whose text comes from Program.resManager by resource key; the base class is built
    /// with its default category, and the value it passes to GetLocalizedString is ignored, so the
    /// key alone decides the text.
    /// </summary>
    public class LocalizedCategoryAttribute : CategoryAttribute
    {
        private readonly ResourceManager _resManager;
        private readonly string _resKey;

        /// <summary>
        /// Program.resManager is read when the attribute is constructed, so it must be set before
        /// attributes of these classes are first read; the string lookup waits until the text is
        /// requested.
        /// </summary>
        public LocalizedCategoryAttribute(string resKey, Type resType)
        {
            _resManager = Program.resManager;
            _resKey = resKey;
        }

        /// <summary>
        /// Returns the resource text for the key in the current UI culture. A missing, empty or
        /// whitespace entry shows as the key in double brackets, so Category_AlarmOn becomes
        /// "[[Category_AlarmOn]]". Properties whose keys resolve to the same text fall in the same
        /// group.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            var txt = _resManager.GetString(_resKey);

            if (!string.IsNullOrWhiteSpace(txt))
            {
                return txt;
            }

            return $"[[{_resKey}]]";
        }
    }

    /// <summary>
    /// Display name resolved the same way as LocalizedCategoryAttribute: from Program.resManager by
    /// key, with the double-bracket fallback.
    /// </summary>
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly ResourceManager _resManager;
        private readonly string _resKey;

        public LocalizedDisplayNameAttribute(string resKey, Type resType)
        {
            _resManager = Program.resManager;
            _resKey = resKey;
        }

        /// <summary>
        /// Looked up on every read rather than stored, so a change of UI culture shows the next
        /// time the name is read.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                var txt = _resManager.GetString(_resKey);

                if (!string.IsNullOrWhiteSpace(txt))
                {
                    return txt;
                }

                return $"[[{_resKey}]]";
            }
        }
    }
}
