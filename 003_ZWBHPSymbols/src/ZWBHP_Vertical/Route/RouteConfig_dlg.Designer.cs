namespace ZWBHP_Vertical.Route {
    partial class RouteConfig_dlg {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            this.L_Kierunek = new System.Windows.Forms.Label();
            this.L_przeznaczenie = new System.Windows.Forms.Label();
            this.Min_width = new System.Windows.Forms.Label();
            this.L_Width = new System.Windows.Forms.Label();
            this.CB_Direction = new System.Windows.Forms.ComboBox();
            this.CB_Purpose = new System.Windows.Forms.ComboBox();
            this.Width = new System.Windows.Forms.NumericUpDown();
            this.B_Draw = new System.Windows.Forms.Button();
            this.B_Close = new System.Windows.Forms.Button();
            this.transporterWidth = new System.Windows.Forms.NumericUpDown();
            this.L_szPojazdu = new System.Windows.Forms.Label();
            this.CB_Type = new System.Windows.Forms.ComboBox();
            this.L_Top = new System.Windows.Forms.Label();
            this.CB_refLine = new System.Windows.Forms.ComboBox();
            this.L_lOdniesienia = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transporterWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // L_Kierunek
            // 
            this.L_Kierunek.AutoSize = true;
            this.L_Kierunek.Font = new System.Drawing.Font("Arial", 9F);
            this.L_Kierunek.Location = new System.Drawing.Point(14, 14);
            this.L_Kierunek.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Kierunek.Name = "L_Kierunek";
            this.L_Kierunek.Size = new System.Drawing.Size(96, 15);
            this.L_Kierunek.TabIndex = 0;
            this.L_Kierunek.Text = "Kierunek ruchu: ";
            // 
            // L_przeznaczenie
            // 
            this.L_przeznaczenie.AutoSize = true;
            this.L_przeznaczenie.Font = new System.Drawing.Font("Arial", 9F);
            this.L_przeznaczenie.Location = new System.Drawing.Point(14, 46);
            this.L_przeznaczenie.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_przeznaczenie.Name = "L_przeznaczenie";
            this.L_przeznaczenie.Size = new System.Drawing.Size(91, 15);
            this.L_przeznaczenie.TabIndex = 1;
            this.L_przeznaczenie.Text = "Przeznaczenie: ";
            // 
            // Min_width
            // 
            this.Min_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Min_width.AutoSize = true;
            this.Min_width.Font = new System.Drawing.Font("Arial", 9F);
            this.Min_width.Location = new System.Drawing.Point(289, 135);
            this.Min_width.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Min_width.Name = "Min_width";
            this.Min_width.Size = new System.Drawing.Size(173, 15);
            this.Min_width.TabIndex = 2;
            this.Min_width.Text = "Minimalna szerokość:  120 cm";
            // 
            // L_Width
            // 
            this.L_Width.AutoSize = true;
            this.L_Width.Font = new System.Drawing.Font("Arial", 9F);
            this.L_Width.Location = new System.Drawing.Point(14, 133);
            this.L_Width.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Width.Name = "L_Width";
            this.L_Width.Size = new System.Drawing.Size(143, 15);
            this.L_Width.TabIndex = 3;
            this.L_Width.Text = "Przyjęta szerokość trasy: ";
            // 
            // CB_Direction
            // 
            this.CB_Direction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_Direction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Direction.FormattingEnabled = true;
            this.CB_Direction.Location = new System.Drawing.Point(133, 12);
            this.CB_Direction.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CB_Direction.Name = "CB_Direction";
            this.CB_Direction.Size = new System.Drawing.Size(329, 23);
            this.CB_Direction.TabIndex = 4;
            // 
            // CB_Purpose
            // 
            this.CB_Purpose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_Purpose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Purpose.FormattingEnabled = true;
            this.CB_Purpose.Location = new System.Drawing.Point(133, 46);
            this.CB_Purpose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CB_Purpose.Name = "CB_Purpose";
            this.CB_Purpose.Size = new System.Drawing.Size(329, 23);
            this.CB_Purpose.TabIndex = 5;
            // 
            // Width
            // 
            this.Width.Location = new System.Drawing.Point(158, 133);
            this.Width.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Width.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Width.Name = "Width";
            this.Width.Size = new System.Drawing.Size(123, 21);
            this.Width.TabIndex = 6;
            this.Width.ValueChanged += new System.EventHandler(this.Width_ValueChanged);
            // 
            // B_Draw
            // 
            this.B_Draw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.B_Draw.Font = new System.Drawing.Font("Arial", 9F);
            this.B_Draw.Location = new System.Drawing.Point(241, 183);
            this.B_Draw.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.B_Draw.Name = "B_Draw";
            this.B_Draw.Size = new System.Drawing.Size(221, 33);
            this.B_Draw.TabIndex = 7;
            this.B_Draw.Text = "Rysuj";
            this.B_Draw.UseVisualStyleBackColor = true;
            this.B_Draw.Click += new System.EventHandler(this.B_Draw_Click);
            // 
            // B_Close
            // 
            this.B_Close.Font = new System.Drawing.Font("Arial", 9F);
            this.B_Close.Location = new System.Drawing.Point(17, 183);
            this.B_Close.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.B_Close.Name = "B_Close";
            this.B_Close.Size = new System.Drawing.Size(221, 33);
            this.B_Close.TabIndex = 8;
            this.B_Close.Text = "Zamknij";
            this.B_Close.UseVisualStyleBackColor = true;
            this.B_Close.Click += new System.EventHandler(this.B_Close_Click);
            // 
            // transporterWidth
            // 
            this.transporterWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.transporterWidth.Location = new System.Drawing.Point(222, 75);
            this.transporterWidth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.transporterWidth.Name = "transporterWidth";
            this.transporterWidth.Size = new System.Drawing.Size(240, 21);
            this.transporterWidth.TabIndex = 10;
            // 
            // L_szPojazdu
            // 
            this.L_szPojazdu.AutoSize = true;
            this.L_szPojazdu.Font = new System.Drawing.Font("Arial", 9F);
            this.L_szPojazdu.Location = new System.Drawing.Point(14, 78);
            this.L_szPojazdu.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_szPojazdu.Name = "L_szPojazdu";
            this.L_szPojazdu.Size = new System.Drawing.Size(200, 15);
            this.L_szPojazdu.TabIndex = 9;
            this.L_szPojazdu.Text = "Szerokość środka transportowego: ";
            // 
            // CB_Type
            // 
            this.CB_Type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Type.FormattingEnabled = true;
            this.CB_Type.Location = new System.Drawing.Point(222, 104);
            this.CB_Type.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CB_Type.Name = "CB_Type";
            this.CB_Type.Size = new System.Drawing.Size(240, 23);
            this.CB_Type.TabIndex = 12;
            // 
            // L_Top
            // 
            this.L_Top.AutoSize = true;
            this.L_Top.Font = new System.Drawing.Font("Arial", 9F);
            this.L_Top.Location = new System.Drawing.Point(14, 104);
            this.L_Top.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Top.Name = "L_Top";
            this.L_Top.Size = new System.Drawing.Size(161, 15);
            this.L_Top.TabIndex = 11;
            this.L_Top.Text = "Typ środka transportowego: ";
            // 
            // CB_refLine
            // 
            this.CB_refLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_refLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_refLine.FormattingEnabled = true;
            this.CB_refLine.Location = new System.Drawing.Point(222, 157);
            this.CB_refLine.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CB_refLine.Name = "CB_refLine";
            this.CB_refLine.Size = new System.Drawing.Size(240, 23);
            this.CB_refLine.TabIndex = 14;
            // 
            // L_lOdniesienia
            // 
            this.L_lOdniesienia.AutoSize = true;
            this.L_lOdniesienia.Font = new System.Drawing.Font("Arial", 9F);
            this.L_lOdniesienia.Location = new System.Drawing.Point(14, 157);
            this.L_lOdniesienia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_lOdniesienia.Name = "L_lOdniesienia";
            this.L_lOdniesienia.Size = new System.Drawing.Size(191, 15);
            this.L_lOdniesienia.TabIndex = 13;
            this.L_lOdniesienia.Text = "Linia odniesienia przy rysowaniu: ";
            // 
            // RouteConfig_dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 228);
            this.Controls.Add(this.CB_refLine);
            this.Controls.Add(this.L_lOdniesienia);
            this.Controls.Add(this.CB_Type);
            this.Controls.Add(this.L_Top);
            this.Controls.Add(this.transporterWidth);
            this.Controls.Add(this.L_szPojazdu);
            this.Controls.Add(this.B_Close);
            this.Controls.Add(this.B_Draw);
            this.Controls.Add(this.Width);
            this.Controls.Add(this.CB_Purpose);
            this.Controls.Add(this.CB_Direction);
            this.Controls.Add(this.L_Width);
            this.Controls.Add(this.Min_width);
            this.Controls.Add(this.L_przeznaczenie);
            this.Controls.Add(this.L_Kierunek);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "RouteConfig_dlg";
            this.Text = "Konfigurator parametrów trasy";
            ((System.ComponentModel.ISupportInitialize)(this.Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transporterWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label L_Kierunek;
        private System.Windows.Forms.Label L_przeznaczenie;
        private System.Windows.Forms.Label Min_width;
        private System.Windows.Forms.Label L_Width;
        private System.Windows.Forms.ComboBox CB_Direction;
        private System.Windows.Forms.ComboBox CB_Purpose;
        private System.Windows.Forms.NumericUpDown Width;
        private System.Windows.Forms.Button B_Draw;
        private System.Windows.Forms.Button B_Close;
        private System.Windows.Forms.NumericUpDown transporterWidth;
        private System.Windows.Forms.Label L_szPojazdu;
        private System.Windows.Forms.ComboBox CB_Type;
        private System.Windows.Forms.Label L_Top;
        private System.Windows.Forms.ComboBox CB_refLine;
        private System.Windows.Forms.Label L_lOdniesienia;
    }
}
