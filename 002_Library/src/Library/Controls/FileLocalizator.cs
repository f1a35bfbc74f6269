/*
 * A WinForms user control that puts a cue text box and a "..." button inside a group box, for
 * entering a path. The mode given to the constructor decides what the button does: only Dir opens
 * a folder dialog, and the chosen folder is written back with a trailing backslash. SelectedPath
 * reads and writes the text box directly, and IsValidLocalization only checks that it is
 * non-empty, then shows or clears an ErrorProvider mark next to the box.
 */
using System.Windows.Forms;
using Library;
namespace Library.Controls
{
    public class FileLocalizator : UserControl
    {
        public enum Mode
        {
            Dir,
            FileToWrite,
            FileToRead
        }
        private ITextProvider _texts;
        private Mode _mode;
        private GroupBox group;
        private ErrorProvider errorProvider;
        private Button search_btn;
        private FolderBrowserDialog folderBrowserDialog1;
        private TextBox_Cue localization_edit;
        private System.ComponentModel.IContainer components = null;

        public FileLocalizator(ITextProvider texts, Mode mode)
        {
            _texts = texts;
            _mode = mode;
            InitializeComponent();
        }

        public string GroupText
        {
            set
            {
                group.Text = value;
            }
        }
        public string CUE
        {
            get
            {
                return localization_edit.Cue;
            }
            set
            {
                localization_edit.Cue = value;
            }
        }
        public string SelectedPath
        {
            get
            {
                return localization_edit.Text;
            }
            set
            {
                localization_edit.Text = value;
            }
        }

        public bool IsValidLocalization()
        {
            if (string.IsNullOrEmpty(SelectedPath))
            {
                SetError();
                return false;
            }
            else
            {
                UnSetError();
                return true;
            }
        }
        private void SetError()
        {
            // Shows the fixed message LocalError beside the text box.
            errorProvider.SetError(localization_edit, "LocalError");
        }
        private void UnSetError()
        {
            // Passing null clears the error mark.
            errorProvider.SetError(localization_edit, null);
        }
        #region Ask for Directory
        private void search_btn_Click(object sender, System.EventArgs e)
        {
            // In FileToWrite and FileToRead modes the button does nothing.
            if (_mode == Mode.Dir)
                askForDir();
        }
        private void askForDir()
        {
            using FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The dialog's description reuses the cue text shown in the empty box.
            dlg.ShowNewFolderButton = true;
            dlg.Description = CUE;
            DialogResult res=dlg.ShowDialog();
            // A cancelled dialog leaves the current path as it was.
            if (res == DialogResult.OK)
                SelectedPath = dlg.SelectedPath + "\\";
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.group = new System.Windows.Forms.GroupBox();
            this.search_btn = new System.Windows.Forms.Button();
            this.localization_edit = new TextBox_Cue();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // group
            // 
            this.group.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.group.Controls.Add(this.search_btn);
            this.group.Controls.Add(this.localization_edit);
            this.group.Location = new System.Drawing.Point(0, 0);
            this.group.Name = "group";
            this.group.Size = new System.Drawing.Size(399, 46);
            this.group.TabIndex = 0;
            this.group.TabStop = false;
            this.group.Text = "_group";
            // 
            // search_btn
            // 
            this.search_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.search_btn.Location = new System.Drawing.Point(369, 17);
            this.search_btn.Name = "search_btn";
            this.search_btn.Size = new System.Drawing.Size(27, 23);
            this.search_btn.TabIndex = 1;
            this.search_btn.Text = "...";
            this.search_btn.UseVisualStyleBackColor = true;
            this.search_btn.Click += new System.EventHandler(this.search_btn_Click);
            // 
            // localization_edit
            // 
            this.localization_edit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.localization_edit.Cue = null;
            this.localization_edit.Location = new System.Drawing.Point(3, 19);
            this.localization_edit.Name = "localization_edit";
            this.localization_edit.Size = new System.Drawing.Size(350, 20);
            this.localization_edit.TabIndex = 0;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FileLocalizator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.group);
            this.Name = "FileLocalizator";
            this.Size = new System.Drawing.Size(399, 49);
            this.group.ResumeLayout(false);
            this.group.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
