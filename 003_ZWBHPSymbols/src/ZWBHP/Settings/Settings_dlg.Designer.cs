using System.Drawing;

namespace ZWBHP.Settings
{
	partial class Settings_dlg
	{
		/// <summary>
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Kod generowany przez Projektanta składników

		/// <summary>
		/// Metoda wymagana do obsługi projektanta — nie należy modyfikować
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
			this.L_lineWidth = new System.Windows.Forms.Label();
			this.num_lineWidth = new System.Windows.Forms.NumericUpDown();
			this.L_drawingScale = new System.Windows.Forms.Label();
			this.B_Confirm = new System.Windows.Forms.Button();
			this.CB_Scale = new System.Windows.Forms.ComboBox();
			this.B_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.num_lineWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// L_lineWidth
			// 
			this.L_lineWidth.AutoSize = true;
			this.L_lineWidth.Location = new System.Drawing.Point(13, 13);
			this.L_lineWidth.Name = "L_lineWidth";
			this.L_lineWidth.Size = new System.Drawing.Size(89, 15);
			this.L_lineWidth.TabIndex = 0;
			this.L_lineWidth.Text = "Szerokość linii:";
			// 
			// num_lineWidth
			// 
			this.num_lineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.num_lineWidth.DecimalPlaces = 2;
			this.num_lineWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_lineWidth.Location = new System.Drawing.Point(148, 11);
			this.num_lineWidth.Name = "num_lineWidth";
			this.num_lineWidth.Size = new System.Drawing.Size(127, 21);
			this.num_lineWidth.TabIndex = 1;
			// 
			// L_drawingScale
			// 
			this.L_drawingScale.AutoSize = true;
			this.L_drawingScale.Location = new System.Drawing.Point(13, 43);
			this.L_drawingScale.Name = "L_drawingScale";
			this.L_drawingScale.Size = new System.Drawing.Size(87, 15);
			this.L_drawingScale.TabIndex = 2;
			this.L_drawingScale.Text = "Skala rysunku:";
			// 
			// B_Confirm
			// 
			this.B_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.B_Confirm.Location = new System.Drawing.Point(16, 70);
			this.B_Confirm.Name = "B_Confirm";
			this.B_Confirm.Size = new System.Drawing.Size(259, 23);
			this.B_Confirm.TabIndex = 4;
			this.B_Confirm.Text = "Zatwierdź";
			this.B_Confirm.UseVisualStyleBackColor = true;
			this.B_Confirm.Click += new System.EventHandler(this.B_Confirm_Click);
			// 
			// CB_Scale
			// 
			this.CB_Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_Scale.FormattingEnabled = true;
			this.CB_Scale.Location = new System.Drawing.Point(148, 39);
			this.CB_Scale.Name = "CB_Scale";
			this.CB_Scale.Size = new System.Drawing.Size(127, 23);
			this.CB_Scale.TabIndex = 7;
			// 
			// B_Cancel
			// 
			this.B_Cancel.Location = new System.Drawing.Point(200, -18);
			this.B_Cancel.Name = "B_Cancel";
			this.B_Cancel.Size = new System.Drawing.Size(1, 1);
			this.B_Cancel.TabIndex = 8;
			this.B_Cancel.Text = "button1";
			this.B_Cancel.UseVisualStyleBackColor = true;
			this.B_Cancel.Click += new System.EventHandler(this.B_Cancel_Click);
			// 
			// Settings_dlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(287, 104);
			this.Controls.Add(this.B_Cancel);
			this.Controls.Add(this.CB_Scale);
			this.Controls.Add(this.B_Confirm);
			this.Controls.Add(this.L_drawingScale);
			this.Controls.Add(this.num_lineWidth);
			this.Controls.Add(this.L_lineWidth);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.Name = "Settings_dlg";
			this.Text = "Ustawienia ZWBHP";
			((System.ComponentModel.ISupportInitialize)(this.num_lineWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Label L_lineWidth;
		private System.Windows.Forms.NumericUpDown num_lineWidth;
		private System.Windows.Forms.Label L_drawingScale;
		private System.Windows.Forms.Button B_Confirm;
		private System.Windows.Forms.ComboBox CB_Scale;
		private System.Windows.Forms.Button B_Cancel;
	}
}
