/*
 * Modal dialog where the user picks an existing folder and chooses whether to use PNG previews.
 * The caller reads SelectedPath and UsePngPreviews after ShowDialog returns OK. The path box is
 * read-only, so the browse button's folder picker is the only way to fill it. OK checks that the
 * folder exists before closing with OK, while Cancel or Esc closes with Cancel and checks nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using ITextProvider = Library.ITextProvider;

namespace ZWBHP_Symbols.Library
{
    /// <summary>Dialog dodania katalogu do biblioteki.</summary>
    internal class AddCatalog_dlg : Form
    {
        readonly ITextProvider texts;
        TextBox tbPath;
        CheckBox chkPng;

        /// <summary>
        /// Trimmed the same way Ok_Click checks it, so after an OK result this string named an
        /// existing folder at the moment OK was pressed.
        /// </summary>
        internal string SelectedPath { get { return tbPath.Text.Trim(); } }
        internal bool UsePngPreviews { get { return chkPng.Checked; } }

        internal AddCatalog_dlg(ITextProvider txts)
        {
            texts = txts;
            Text = texts.get("IDS_Library_AddCatalog_Title");
            Font = new Font("Arial", 9F);

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(470, 125);

            Label lblPath = new Label()
            {
                Text = texts.get("IDS_Library_AddCatalog_Path"),
                Location = new Point(12, 12),
                AutoSize = true
            };

            // Read-only, so the user cannot type a path here and Browse_Click is the only code
            // that sets its text.
            tbPath = new TextBox()
            {
                Location = new Point(12, 33),
                Size = new Size(400, 21),
                ReadOnly = true
            };

            //przycisk wybrania katalogu
            Button btnBrowse = new Button()
            {
                Text = "...",
                Location = new Point(418, 31),
                Size = new Size(40, 25)
            };
            btnBrowse.Click += Browse_Click;

            //wybór podglądu PNG
            chkPng = new CheckBox()
            {
                Text = texts.get("IDS_Library_AddCatalog_UsePng"),
                Location = new Point(12, 64),
                AutoSize = true
            };

            // Unlike the cancel button it has no DialogResult, so clicking it does not close the
            // form by itself and Ok_Click decides.
            Button btnAce = new Button()
            {
                Text = texts.get("IDS_OK"),
                Location = new Point(258, 98),
                Size = new Size(96, 26)
            };
            btnAce.Click += Ok_Click;

            Button btnClose = new Button()
            {
                Text = texts.get("IDS_Cancel"),
                Location = new Point(362, 98),
                Size = new Size(96, 26),
                DialogResult = DialogResult.Cancel
            };

            AcceptButton = btnAce;
            CancelButton = btnClose;

            Controls.Add(lblPath);
            Controls.Add(tbPath);
            Controls.Add(btnBrowse);
            Controls.Add(chkPng);
            Controls.Add(btnAce);
            Controls.Add(btnClose);
        }

        void Browse_Click(object sender, System.EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // Reopens the picker on the current folder while it still exists. On the first
                // open the box is empty and the picker's own default is used.
                if (System.IO.Directory.Exists(tbPath.Text.Trim()))
                    dlg.SelectedPath = tbPath.Text.Trim();

                // A cancelled picker leaves the previous path unchanged.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    tbPath.Text = dlg.SelectedPath;
            }
        }

        void Ok_Click(object sender, System.EventArgs e)
        {
            // An empty path also fails this check, so the dialog stays open with a message until a
            // real folder is chosen or Cancel is pressed.
            if (!System.IO.Directory.Exists(SelectedPath))
            {
                MessageBox.Show(texts.get("IDS_Library_AddCatalog_BadPath"));
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
