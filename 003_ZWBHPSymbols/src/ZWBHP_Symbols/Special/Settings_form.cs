using System;
using System.Drawing;
using System.Windows.Forms;
using Library;
using ZwColor = ZwSoft.ZwCAD.Colors.Color;

namespace ZWBHP_Symbols.Special
{
    /// <summary>
    /// A settings form in Settings_dlg's style: one labelled row per setting; IDS_OK applies the
    /// values, IDS_Cancel leaves them.
    /// </summary>
    class Settings_form : Form
    {
        readonly TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };

        protected Settings_form(ITextProvider texts)
        {
            Text = texts.get("IDS_Settings");
            Font = new Font("Arial", 9F);
            MaximizeBox = false;
            MinimizeBox = false;
            Icon = new Icon(ZWBHP.ZWBHP_App.DataPath + "\\ZWBHP.ico");
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(table);
        }

        protected void AddRow(string label, Control control)
        {
            table.Controls.Add(new Label { Text = label + ":", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        /// <summary>
        /// A button showing the colour; a click picks another with a ColorDialog.
        /// </summary>
        protected Button AddColor(string label, ZwColor color)
        {
            Button button = new Button { BackColor = color.ColorValue, Width = 120 };
            button.Click += (s, e) =>
            {
                using (ColorDialog dialog = new ColorDialog { Color = button.BackColor })
                    if (dialog.ShowDialog() == DialogResult.OK)
                        button.BackColor = dialog.Color;
            };
            AddRow(label, button);
            return button;
        }

        protected static ZwColor ColorOf(Button button)
        {
            return ZwColor.FromRgb(button.BackColor.R, button.BackColor.G, button.BackColor.B);
        }

        protected NumericUpDown AddNumber(string label, double value)
        {
            NumericUpDown number = new NumericUpDown { DecimalPlaces = 2, Increment = 0.1m, Maximum = 1000, Value = (decimal)value, Width = 120 };
            AddRow(label, number);
            return number;
        }

        /// <summary>
        /// Adds the OK button, which runs apply and closes, and the cancel button.
        /// </summary>
        protected void AddButtons(ITextProvider texts, Action apply)
        {
            Button ok = new Button { Text = texts.get("IDS_OK"), DialogResult = DialogResult.OK, AutoSize = true };
            Button cancel = new Button { Text = texts.get("IDS_Cancel"), DialogResult = DialogResult.Cancel, AutoSize = true };
            ok.Click += (s, e) => apply();
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
