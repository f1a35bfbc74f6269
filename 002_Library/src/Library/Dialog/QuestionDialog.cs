/*
 * A question form with a read-only, centered message and three buttons whose DialogResult values
 * are Yes, No and Cancel, so ShowDialog returns the clicked choice without any click handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Library.Dialog
{
    public class QuestionDialog : Form
    {
        private Button _btn1;
        private Button _btn2;
        private Button _btn3;
        private TextBox _question;

        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves all texts empty and skips the icon and centering settings made by the other
        /// constructor.
        /// </summary>
        public QuestionDialog()
        {
            InitializeComponent();
        }
        public QuestionDialog(string Caption,string Message,string Button1Txt, string Button2Txt, string Button3Txt)
        {
            InitializeComponent();
            Text = Caption;
            _question.Text = Message;
            _btn1.Text = Button1Txt;
            _btn2.Text = Button2Txt;
            _btn3.Text = Button3Txt;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this._btn1 = new System.Windows.Forms.Button();
            this._btn2 = new System.Windows.Forms.Button();
            this._btn3 = new System.Windows.Forms.Button();
            this._question = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _btn1
            // 
            this._btn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn1.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this._btn1.Location = new System.Drawing.Point(12, 49);
            this._btn1.Name = "_btn1";
            this._btn1.Size = new System.Drawing.Size(104, 23);
            this._btn1.TabIndex = 0;
            this._btn1.UseVisualStyleBackColor = true;
            // 
            // _btn2
            // 
            this._btn2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._btn2.DialogResult = System.Windows.Forms.DialogResult.No;
            this._btn2.Location = new System.Drawing.Point(156, 49);
            this._btn2.Name = "_btn2";
            this._btn2.Size = new System.Drawing.Size(104, 23);
            this._btn2.TabIndex = 1;
            this._btn2.UseVisualStyleBackColor = true;
            // 
            // _btn3
            // 
            this._btn3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btn3.Location = new System.Drawing.Point(300, 49);
            this._btn3.Name = "_btn3";
            this._btn3.Size = new System.Drawing.Size(104, 23);
            this._btn3.TabIndex = 2;
            this._btn3.UseVisualStyleBackColor = true;
            // 
            // _question
            // 
            this._question.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._question.BackColor = System.Drawing.SystemColors.Control;
            this._question.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._question.Enabled = false;
            this._question.Location = new System.Drawing.Point(12, 12);
            this._question.Multiline = true;
            this._question.Name = "_question";
            this._question.ReadOnly = true;
            this._question.Size = new System.Drawing.Size(392, 31);
            this._question.TabIndex = 3;
            this._question.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // QuestionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 76);
            this.Controls.Add(this._question);
            this.Controls.Add(this._btn3);
            this.Controls.Add(this._btn2);
            this.Controls.Add(this._btn1);
            this.Name = "QuestionDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
