// Stand-in for the DevExpress WinForms suite (not served): the editor controls. Each derives from
// the nearest WinForms control and keeps its value there, so EditValue and the control's own
// Text, Checked, Value or SelectedIndex are one state; setting any of them in code raises the
// same events as a user's change. Each editor applies what it needs of its Properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        /// <summary>
        /// Appearance and IconOptions are only kept here and the form never applies them, whereas
        /// DevExpress paints the form from its appearance and takes its icon from IconOptions.
        /// </summary>
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Both overloads show the plain Windows message box here, not the skinned DevExpress
        /// dialog.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class SimpleButton : Button
    {
        /// <summary>
        /// Appearance is only kept, here and in LabelControl: its font and colours never reach the
        /// control, whereas DevExpress applies them.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class LabelControl : Label
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public CaptionImageOptionsProps CaptionImageOptions { get; } = new CaptionImageOptionsProps();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            // Zoom maps to stretching here, so the image loses its proportions, whereas DevExpress
            // zoom keeps them.
            Properties.Changed += (sender, e) => SizeMode = Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.StretchImage;
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();

        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }
    }

    public class TextEdit : TextBox
    {
        readonly RepositoryItemTextEdit _properties;
        object _oldEditValue;
        ErrorProvider _error;

        public TextEdit()
        {
            _properties = CreateProperties();
            _properties.Changed += (sender, e) =>
            {
                // A MaxLength of 0 gives the TextBox limit of 32767 characters here, where
                // DevExpress reads 0 as no limit. Mask and MaskSettings never reach the box.
                MaxLength = _properties.MaxLength > 0 ? _properties.MaxLength : 32767;
                CharacterCasing = _properties.CharacterCasing;
            };
        }

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties => _properties;

        public event EventHandler EditValueChanged;
        public event InvalidValueExceptionEventHandler InvalidValue;

        public object EditValue
        {
            get { return Text; }
            set
            {
                Text = Convert.ToString(value, CultureInfo.CurrentCulture);
                _oldEditValue = Text;
            }
        }

        /// <summary>The last value that code set or that passed validation.</summary>
        public object OldEditValue => _oldEditValue;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
            _properties.RaiseEditValueChanged(this);
        }

        /// <summary>
        /// The Properties' Validating handlers decide; a refused value raises InvalidValue and
        /// shows its error text beside the editor, which keeps the focus.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            _properties.RaiseValidating(this, e);
            if (_error == null)
            {
                _error = new ErrorProvider();
            }
            if (e.Cancel)
            {
                var args = new InvalidValueExceptionEventArgs("Invalid Value");
                InvalidValue?.Invoke(this, args);
                ErrorText = args.ErrorText;
            }
            else
            {
                ErrorText = string.Empty;
                _oldEditValue = Text;
            }
            _error.SetError(this, ErrorText);
        }

        public string ErrorText { get; private set; } = string.Empty;
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
    }

    /// <summary>A text box with a button at its right that raises the Properties' ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit()
        {
            // One "..." button is drawn whatever Properties.Buttons holds, and it always reports
            // the first entry, while DevExpress draws each entry and reports the one pressed.
            // TextEditStyle is not applied here, so the text stays editable.
            var button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24, Cursor = Cursors.Default };
            button.Click += (sender, e) => PerformClick();
            Controls.Add(button);
        }

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        /// <summary>Presses the editor's first button.</summary>
        public void PerformClick()
        {
            Properties.RaiseButtonClick(this, Properties.Buttons.Count > 0 ? Properties.Buttons[0] : new EditorButton());
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties.Changed += (sender, e) =>
            {
                // The items are laid anew; the text stays, and keeps its item selected.
                string text = Text;
                DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                Items.Clear();
                foreach (object item in Properties.Items)
                {
                    Items.Add(item);
                }
                Text = text;
            };
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return SelectedIndex >= 0 ? SelectedItem : Text; }
            set { Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        // A value that is none of the items, kept while no item is selected in a list that
        // cannot be typed into.
        string _otherValue;

        /// <summary>
        /// Setting the text selects the item that reads the same, case included; a list that
        /// cannot be typed into keeps another value as it is.
        /// </summary>
        public override string Text
        {
            get { return DropDownStyle == ComboBoxStyle.DropDownList && SelectedIndex < 0 ? _otherValue ?? string.Empty : base.Text; }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (string.Equals(Convert.ToString(Items[i], CultureInfo.CurrentCulture), value, StringComparison.Ordinal))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                if (DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    SelectedIndex = -1;
                    _otherValue = value;
                    OnTextChanged(EventArgs.Empty);
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                _otherValue = null;
            }
            base.OnSelectedIndexChanged(e);
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
            Properties.RaiseEditValueChanged(this);
        }
    }

    public class CheckEdit : CheckBox
    {
        readonly RepositoryItemCheckEdit _properties;

        public CheckEdit()
        {
            _properties = CreateProperties();
            _properties.Changed += (sender, e) => OnPropertiesChanged();
            // CheckBoxOptions and ImageOptions are not applied, so a plain Windows check box shows
            // instead of the style or SVG glyphs DevExpress would draw.
            AutoSize = true;
        }

        protected virtual RepositoryItemCheckEdit CreateProperties() => new RepositoryItemCheckEdit();

        protected virtual void OnPropertiesChanged()
        {
            Text = _properties.Caption;
        }

        public RepositoryItemCheckEdit Properties => _properties;

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, e);
            _properties.RaiseEditValueChanged(this);
        }
    }

    /// <summary>A check box that reads its on or off text.</summary>
    public class ToggleSwitch : CheckEdit
    {
        protected override RepositoryItemCheckEdit CreateProperties() => new RepositoryItemToggleSwitch();

        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;

        protected override void OnPropertiesChanged()
        {
            Text = Checked ? Properties.OnText : Properties.OffText;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            OnPropertiesChanged();
            base.OnCheckedChanged(e);
        }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties.Changed += (sender, e) => ApplyLimits();
            ApplyLimits();
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();

        public event EventHandler EditValueChanged;

        void ApplyLimits()
        {
            bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            Minimum = limited ? Properties.MinValue : decimal.MinValue;
            Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
            DecimalPlaces = Properties.IsFloatValue ? 3 : 0;
        }

        /// <summary>A value past the limits is set to the nearest limit.</summary>
        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public object EditValue
        {
            get { return Value; }
            set
            {
                // A null or DBNull EditValue becomes 0 here, whatever AllowNullInput says, where a
                // DevExpress SpinEdit keeps null and shows an empty box.
                double number = value == null || value == DBNull.Value ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
                Value = number >= (double)decimal.MaxValue ? decimal.MaxValue : number <= (double)decimal.MinValue ? decimal.MinValue : (decimal)number;
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, e);
            Properties.RaiseEditValueChanged(this);
        }
    }
}
