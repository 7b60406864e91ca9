// Stand-in for the DevExpress WinForms suite (not served): repository items, the settings of an
// editor. An editor control owns one as its Properties and applies what it needs of it; a
// property grid row can use one as its in-place editor.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler EditValueChanged;

        /// <summary>Told whenever a setting changes, so the owning editor can apply it.</summary>
        internal event EventHandler Changed;

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseEditValueChanged(object editor)
        {
            EditValueChanged?.Invoke(editor, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class MaskProps
    {
        public string EditMask { get; set; }
    }

    public class MaskSettingsProps
    {
        /// <summary>
        /// Set ignores its name and value, and EditMask is only kept, so no editor is masked here,
        /// whereas in DevExpress these define the editor's input mask.
        /// </summary>
        public void Set(string name, object value)
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int _maxLength;
        CharacterCasing _characterCasing;

        /// <summary>
        /// BorderStyle is only kept, so editors keep their standard border here.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public MaskProps Mask { get; } = new MaskProps();
        public MaskSettingsProps MaskSettings { get; } = new MaskSettingsProps();
        public event CancelEventHandler Validating;

        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; OnChanged(); }
        }

        public CharacterCasing CharacterCasing
        {
            get { return _characterCasing; }
            set { _characterCasing = value; OnChanged(); }
        }

        internal void RaiseValidating(object editor, CancelEventArgs e)
        {
            Validating?.Invoke(editor, e);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles _textEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public event ButtonPressedEventHandler ButtonClick;

        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set { _textEditStyle = value; OnChanged(); }
        }

        internal void RaiseButtonClick(object editor, EditorButton button)
        {
            ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button));
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed += (sender, e) => OnChanged();
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        /// <summary>
        /// AutoComplete is only kept, so typed text is not completed from the items as DevExpress
        /// does.
        /// </summary>
        public bool AutoComplete { get; set; } = true;
        public event EventHandler SelectedIndexChanged;

        internal void RaiseSelectedIndexChanged(object editor)
        {
            SelectedIndexChanged?.Invoke(editor, EventArgs.Empty);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal _minValue, _maxValue;
        bool _isFloatValue = true;

        public DefaultBoolean AllowNullInput { get; set; }

        /// <summary>MinValue and MaxValue both 0 mean no limits.</summary>
        public decimal MinValue
        {
            get { return _minValue; }
            set { _minValue = value; OnChanged(); }
        }

        public decimal MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; OnChanged(); }
        }

        public bool IsFloatValue
        {
            get { return _isFloatValue; }
            set { _isFloatValue = value; OnChanged(); }
        }
    }

    public class RepositoryItemColorPickEdit : RepositoryItemButtonEdit
    {
        /// <summary>
        /// AutomaticColor is only kept and acts on nothing here, whereas in DevExpress it is the
        /// colour the picker offers as its automatic choice.
        /// </summary>
        public Color AutomaticColor { get; set; }
    }

    public class CheckBoxOptionsProps
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class CheckImageOptions
    {
        public SvgImage SvgImageChecked { get; set; }
        public SvgImage SvgImageUnchecked { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string _caption = string.Empty;

        public bool AutoWidth { get; set; }
        public CheckBoxOptionsProps CheckBoxOptions { get; } = new CheckBoxOptionsProps();
        public HorzAlignment ContentAlignment { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public CheckImageOptions ImageOptions { get; } = new CheckImageOptions();
        public StyleIndeterminate NullStyle { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnChanged(); }
        }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        string _onText = "On", _offText = "Off";

        public LookAndFeelProps LookAndFeel { get; } = new LookAndFeelProps();

        public string OnText
        {
            get { return _onText; }
            set { _onText = value; OnChanged(); }
        }

        public string OffText
        {
            get { return _offText; }
            set { _offText = value; OnChanged(); }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode _sizeMode;

        public BorderStyles BorderStyle { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public PictureSizeMode SizeMode
        {
            get { return _sizeMode; }
            set { _sizeMode = value; OnChanged(); }
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
            {
                Add(item);
            }
        }
    }
}
