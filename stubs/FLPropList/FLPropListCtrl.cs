// Stand-in for the ActiveX property-list control (the FLPropList coclass whose type library
// FLPROPLIST_Ellelor imports), which Mono cannot host. AxFLPROPLIST_Ellelor.AxFLPropList hosts
// this control instead. It holds the _DFLPropList members AxFLPropList calls and raises
// _DFLPropListEvents into the sink it is given (AxFLPropList's AxFLPropListEventMulticaster).
// Written from the callers in the programs; plain WinForms, one row control per property.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FLPROPLIST_Ellelor;

namespace FLPropList
{
    public class FLPropListCtrl : UserControl
    {
        private const int RowHeight = 22;

        private class Row
        {
            public int Id;
            public string Category, Caption, Description, Unit = "", CheckedText = "", UncheckedText = "";
            public object Value;
            public short Precision, Index;
            public PropAlignment Alignment;
            public eButtonType ButtonType;
            public bool IsCheckbox, IsCombobox, Enabled = true, Visible = true;
            public Panel Panel;
            public Label CaptionLabel, UnitLabel;
            public Control Editor;
        }

        private readonly _DFLPropListEvents sink;
        private readonly Panel list = new Panel();
        private readonly Label description = new Label();
        private readonly List<Row> rows = new List<Row>();
        private readonly List<string> categories = new List<string>();
        private readonly Dictionary<string, Label> headers = new Dictionary<string, Label>();
        private Row current;
        private bool loading;

        public FLPropListCtrl(_DFLPropListEvents sink)
        {
            this.sink = sink;
            list.Dock = DockStyle.Fill;
            list.AutoScroll = true;
            list.BackColor = SystemColors.Window;
            description.Dock = DockStyle.Bottom;
            description.Height = 36;
            description.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            Controls.Add(list);
            Controls.Add(description);
        }

        public void AddProperty(int Id, string Category, string Caption, object Value, string Description, short Precision, PropAlignment Alignment, eButtonType ButtonType, bool IsEnabled)
        {
            Add(new Row { Id = Id, Category = Category, Caption = Caption, Value = Value, Description = Description, Precision = Precision, Alignment = Alignment, ButtonType = ButtonType, Enabled = IsEnabled, IsCheckbox = Value is bool, IsCombobox = Value is string[] });
        }

        public void AddPropertyCombobox(int Id, string Category, string Caption, object Value, string Description, short Default, eButtonType ButtonType, bool IsEnabled)
        {
            Add(new Row { Id = Id, Category = Category, Caption = Caption, Value = Value, Description = Description, Index = Default, ButtonType = ButtonType, Enabled = IsEnabled, IsCombobox = true });
        }

        public void AddPropertyCheckbox(int Id, string Category, string Caption, object Value, string Description, bool TriState, eButtonType ButtonType, bool IsEnabled)
        {
            Add(new Row { Id = Id, Category = Category, Caption = Caption, Value = Value, Description = Description, ButtonType = ButtonType, Enabled = IsEnabled, IsCheckbox = true });
        }

        public object GetValue(int Id)
        {
            Row row = Find(Id);
            return row == null ? null : row.Value;
        }

        /// <summary>
        /// A string[] replaces a combo box's entries; the value keeps the CLR type it is given.
        /// </summary>
        public void SetValue(int Id, object Value)
        {
            Row row = Find(Id);
            if (row == null)
                return;
            row.Value = Value;
            ShowValue(row);
        }

        public short GetSelectedIndex(int Id)
        {
            Row row = Find(Id);
            return row == null ? (short)-1 : row.Index;
        }

        public void SetSelectedIndex(int Id, short Index)
        {
            Row row = Find(Id);
            if (row == null)
                return;
            row.Index = Index;
            ShowValue(row);
        }

        public int GetEnabled(int Id)
        {
            Row row = Find(Id);
            return row != null && row.Enabled ? 1 : 0;
        }

        public void SetEnabled(int Id, int Enabled)
        {
            Row row = Find(Id);
            if (row == null)
                return;
            row.Enabled = Enabled != 0;
            row.Panel.Enabled = row.Enabled;
        }

        public void SetUnit(int Id, string Unit)
        {
            Row row = Find(Id);
            if (row == null)
                return;
            row.Unit = Unit ?? "";
            row.UnitLabel.Text = row.Unit;
            ArrangeRow(row);
        }

        public void SetVisible(int Id, int Visible)
        {
            Row row = Find(Id);
            if (row == null)
                return;
            row.Visible = Visible != 0;
            ArrangeRows();
        }

        /// <summary>
        /// Enabled is the text beside a ticked check box, Disabled the text beside an unticked one.
        /// </summary>
        public void SetCheckTexts(int Id, string Enabled, string Disabled)
        {
            Row row = Find(Id);
            if (row == null)
                return;
            row.CheckedText = Enabled ?? "";
            row.UncheckedText = Disabled ?? "";
            ShowValue(row);
        }

        /// <summary>
        /// Index is the row's position in the list, counted from 0 over all rows in display order.
        /// </summary>
        public void SetCurrentItem(short Index)
        {
            List<Row> ordered = OrderedRows();
            if (Index >= 0 && Index < ordered.Count)
                MakeCurrent(ordered[Index], true);
        }

        public void SetCurrentItemId(int Id, bool noFocus)
        {
            Row row = Find(Id);
            if (row != null)
                MakeCurrent(row, !noFocus);
        }

        public void Clear()
        {
            loading = true;
            current = null;
            rows.Clear();
            categories.Clear();
            headers.Clear();
            while (list.Controls.Count > 0)
                list.Controls[0].Dispose();
            description.Text = "";
            loading = false;
        }

        private Row Find(int id)
        {
            return rows.Find(r => r.Id == id);
        }

        private List<Row> OrderedRows()
        {
            List<Row> ordered = new List<Row>();
            foreach (string category in categories)
                ordered.AddRange(rows.FindAll(r => r.Category == category));
            return ordered;
        }

        private void Add(Row row)
        {
            Row old = Find(row.Id);
            if (old != null)
            {
                rows.Remove(old);
                old.Panel.Dispose();
            }
            row.Category = row.Category ?? "";
            if (!categories.Contains(row.Category))
            {
                categories.Add(row.Category);
                Label header = new Label { Text = row.Category, Height = RowHeight, Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.Control };
                header.Font = new Font(header.Font, FontStyle.Bold);
                headers[row.Category] = header;
                list.Controls.Add(header);
            }
            rows.Add(row);
            CreateRowControls(row);
            ShowValue(row);
            ArrangeRows();
        }

        private void CreateRowControls(Row row)
        {
            row.Panel = new Panel { Height = RowHeight, Dock = DockStyle.Top, Enabled = row.Enabled };
            row.Panel.Resize += delegate { ArrangeRow(row); };
            row.CaptionLabel = new Label { Text = row.Caption, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            row.CaptionLabel.Click += delegate { MakeCurrent(row, true); };
            row.UnitLabel = new Label { Text = row.Unit, TextAlign = ContentAlignment.MiddleLeft, AutoSize = false };
            if (row.IsCheckbox)
            {
                CheckBox check = new CheckBox();
                check.CheckedChanged += delegate
                {
                    if (loading)
                        return;
                    row.Value = check.Checked;
                    check.Text = check.Checked ? row.CheckedText : row.UncheckedText;
                    RaisePropertyChanged(row, row.Value);
                };
                row.Editor = check;
            }
            else if (row.IsCombobox)
            {
                ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                combo.SelectedIndexChanged += delegate
                {
                    if (loading)
                        return;
                    row.Index = (short)combo.SelectedIndex;
                    RaisePropertyChanged(row, combo.SelectedItem);
                };
                row.Editor = combo;
            }
            else if (row.ButtonType == eButtonType.ButtonButton || row.ButtonType == eButtonType.ButtonPick)
            {
                Button button = new Button { Text = row.Caption, BackColor = SystemColors.Control };
                button.Click += delegate { RaiseButtonClicked(row); };
                row.Editor = button;
            }
            else
            {
                TextBox text = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None };
                text.TextAlign = row.Alignment == PropAlignment.AlignRight ? HorizontalAlignment.Right : row.Alignment == PropAlignment.AlignCenter ? HorizontalAlignment.Center : HorizontalAlignment.Left;
                text.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Commit(row); };
                text.Leave += delegate { Commit(row); };
                row.Editor = text;
            }
            row.Editor.Enter += delegate { MakeCurrent(row, false); };
            row.Panel.Controls.Add(row.CaptionLabel);
            row.Panel.Controls.Add(row.Editor);
            row.Panel.Controls.Add(row.UnitLabel);
            if (row.ButtonType == eButtonType.ButtonSpin)
            {
                AddSideButton(row, "+", delegate { RaiseSpin(row, 1); });
                AddSideButton(row, "-", delegate { RaiseSpin(row, 0); });
            }
            else if (row.ButtonType != eButtonType.ButtonNone && !(row.Editor is Button))
            {
                AddSideButton(row, "...", delegate { RaiseButtonClicked(row); });
            }
            list.Controls.Add(row.Panel);
        }

        private void AddSideButton(Row row, string text, EventHandler click)
        {
            Button button = new Button { Text = text, Width = 22, BackColor = SystemColors.Control, Tag = "side" };
            button.Click += click;
            row.Panel.Controls.Add(button);
        }

        private string Format(Row row)
        {
            if (row.Value is double || row.Value is float || row.Value is decimal)
                return Convert.ToDouble(row.Value).ToString("F" + row.Precision, CultureInfo.CurrentCulture);
            return Convert.ToString(row.Value, CultureInfo.CurrentCulture);
        }

        private void ShowValue(Row row)
        {
            loading = true;
            if (row.Editor is CheckBox)
            {
                CheckBox check = (CheckBox)row.Editor;
                check.Checked = row.Value is bool && (bool)row.Value;
                check.Text = check.Checked ? row.CheckedText : row.UncheckedText;
            }
            else if (row.Editor is ComboBox)
            {
                ComboBox combo = (ComboBox)row.Editor;
                if (row.Value is string[])
                {
                    combo.Items.Clear();
                    combo.Items.AddRange((string[])row.Value);
                }
                else if (row.Value != null)
                {
                    row.Index = (short)combo.Items.IndexOf(Convert.ToString(row.Value, CultureInfo.CurrentCulture));
                }
                combo.SelectedIndex = row.Index >= 0 && row.Index < combo.Items.Count ? row.Index : -1;
            }
            else if (row.Editor is TextBox)
            {
                row.Editor.Text = Format(row);
            }
            loading = false;
        }

        /// <summary>
        /// Takes an edited text into the row, converted to the CLR type of the row's value; a text
        /// that does not convert is dropped and the old value shown again.
        /// </summary>
        private void Commit(Row row)
        {
            if (loading || !(row.Editor is TextBox) || !rows.Contains(row) || row.Editor.Text == Format(row))
                return;
            try
            {
                row.Value = Convert.ChangeType(row.Editor.Text, row.Value == null ? typeof(string) : row.Value.GetType(), CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidCastException)
            {
                ShowValue(row);
                return;
            }
            ShowValue(row);
            RaisePropertyChanged(row, row.Value);
        }

        private void MakeCurrent(Row row, bool focus)
        {
            if (!rows.Contains(row))
                return;
            if (current != row)
            {
                if (current != null && rows.Contains(current))
                {
                    current.CaptionLabel.BackColor = Color.Transparent;
                    current.CaptionLabel.ForeColor = SystemColors.ControlText;
                }
                current = row;
                row.CaptionLabel.BackColor = SystemColors.Highlight;
                row.CaptionLabel.ForeColor = SystemColors.HighlightText;
                description.Text = row.Caption + "\n" + row.Description;
                list.ScrollControlIntoView(row.Panel);
                sink.OnActivateProperty(row.Id, row.Category, row.Caption, row.Description);
            }
            if (focus)
                row.Editor.Focus();
        }

        private void RaisePropertyChanged(Row row, object value)
        {
            bool processed = false;
            sink.OnPropertyChangedEx(row.Id, row.Category, row.Caption, value, ref processed);
        }

        /// <summary>
        /// A value the handlers hand back through the ref argument is taken into the row; one they
        /// leave alone does not undo a SetValue they made meanwhile.
        /// </summary>
        private void RaiseButtonClicked(Row row)
        {
            Commit(row);
            object before = row.Value, value = before;
            bool processed = false;
            sink.ButtonClickedEx(row.Id, row.Category, row.Caption, (short)row.ButtonType, ref value, ref processed);
            if (!ReferenceEquals(value, before) && rows.Contains(row))
                SetValue(row.Id, value);
        }

        /// <summary>
        /// lSpin is 1 for up and 0 for down; the value a handler steps in e.value becomes the row's
        /// value.
        /// </summary>
        private void RaiseSpin(Row row, int lSpin)
        {
            Commit(row);
            object before = row.Value, value = before;
            sink.SpinButtonClicked(row.Id, row.Category, row.Caption, (short)row.ButtonType, lSpin, ref value);
            if (!ReferenceEquals(value, before) && rows.Contains(row))
                SetValue(row.Id, value);
        }

        /// <summary>
        /// Stacks the category headers and the visible rows from the top (docked controls stack in
        /// reverse child order) and hides headers whose rows are all hidden.
        /// </summary>
        private void ArrangeRows()
        {
            List<Control> ordered = new List<Control>();
            foreach (string category in categories)
            {
                List<Row> inCategory = rows.FindAll(r => r.Category == category);
                headers[category].Visible = inCategory.Exists(r => r.Visible);
                ordered.Add(headers[category]);
                foreach (Row row in inCategory)
                {
                    row.Panel.Visible = row.Visible;
                    ordered.Add(row.Panel);
                }
            }
            list.SuspendLayout();
            for (int i = 0; i < ordered.Count; i++)
                list.Controls.SetChildIndex(ordered[i], ordered.Count - 1 - i);
            list.ResumeLayout();
        }

        private void ArrangeRow(Row row)
        {
            int width = row.Panel.ClientSize.Width;
            int right = width;
            for (int i = row.Panel.Controls.Count - 1; i >= 0; i--)
            {
                Control side = row.Panel.Controls[i];
                if ((string)side.Tag != "side")
                    continue;
                right -= side.Width;
                side.SetBounds(right, 0, side.Width, RowHeight);
            }
            int unitWidth = row.Unit.Length == 0 ? 0 : TextRenderer.MeasureText(row.Unit, row.UnitLabel.Font).Width + 4;
            right -= unitWidth;
            row.UnitLabel.SetBounds(right, 0, unitWidth, RowHeight);
            int half = width / 2;
            row.CaptionLabel.SetBounds(0, 0, half, RowHeight);
            row.Editor.SetBounds(half, row.Editor is TextBox ? 3 : 0, Math.Max(0, right - half), RowHeight - (row.Editor is TextBox ? 3 : 0));
        }
    }
}
