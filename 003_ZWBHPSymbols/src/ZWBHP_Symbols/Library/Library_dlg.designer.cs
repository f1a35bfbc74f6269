namespace ZWBHP_Symbols.Library
{
    partial class Library_dlg
    {
        private System.ComponentModel.IContainer components = null;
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
            this.Files_treeView = new System.Windows.Forms.TreeView();
            this.B_AddCatalog = new System.Windows.Forms.Button();
            this.B_RemoveCatalog = new System.Windows.Forms.Button();
            this.B_Favorite = new System.Windows.Forms.Button();
            this.Parameters_panel = new System.Windows.Forms.Panel();
            this.GB_Description = new System.Windows.Forms.GroupBox();
            this.Label_Description = new System.Windows.Forms.Label();
            this.Check_Attributes = new System.Windows.Forms.CheckBox();
            this.GB_Attributes = new System.Windows.Forms.GroupBox();
            this.CB_Type = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CB_Backlit = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GB_Custom = new System.Windows.Forms.GroupBox();
            this.L_Scale = new System.Windows.Forms.Label();
            this.NUD_Scale = new System.Windows.Forms.NumericUpDown();
            this.L_NewName = new System.Windows.Forms.Label();
            this.TB_NewName = new System.Windows.Forms.TextBox();
            this.Check_ReferenceLine = new System.Windows.Forms.CheckBox();
            this.B_Close = new System.Windows.Forms.Button();
            this.B_Insert = new System.Windows.Forms.Button();
            this.L_SignName = new System.Windows.Forms.Label();
            this.selectedSign_Image = new System.Windows.Forms.PictureBox();
            this.Signs_grid = new ThumbnailGrid();
            this.Search = new System.Windows.Forms.TextBox();
            this.L_Search = new System.Windows.Forms.Label();
            this.Search_panel = new System.Windows.Forms.Panel();
            this.Parameters_panel.SuspendLayout();
            this.GB_Description.SuspendLayout();
            this.GB_Attributes.SuspendLayout();
            this.GB_Custom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Scale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedSign_Image)).BeginInit();
            this.Search_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Files_treeView
            // 
            this.Files_treeView.Location = new System.Drawing.Point(10, 10);
            this.Files_treeView.Name = "Files_treeView";
            this.Files_treeView.Size = new System.Drawing.Size(300, 200);
            this.Files_treeView.TabIndex = 0;
            this.Files_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Files_treeView_AfterSelect);
            // 
            // B_AddCatalog
            // 
            this.B_AddCatalog.Location = new System.Drawing.Point(10, 216);
            this.B_AddCatalog.Name = "B_AddCatalog";
            this.B_AddCatalog.Size = new System.Drawing.Size(145, 26);
            this.B_AddCatalog.TabIndex = 3;
            this.B_AddCatalog.Text = "Dodaj katalog";
            this.B_AddCatalog.UseVisualStyleBackColor = true;
            this.B_AddCatalog.Click += new System.EventHandler(this.B_AddCatalog_Click);
            // 
            // B_RemoveCatalog
            // 
            this.B_RemoveCatalog.Enabled = false;
            this.B_RemoveCatalog.Location = new System.Drawing.Point(165, 216);
            this.B_RemoveCatalog.Name = "B_RemoveCatalog";
            this.B_RemoveCatalog.Size = new System.Drawing.Size(145, 26);
            this.B_RemoveCatalog.TabIndex = 4;
            this.B_RemoveCatalog.Text = "Usuń katalog";
            this.B_RemoveCatalog.UseVisualStyleBackColor = true;
            this.B_RemoveCatalog.Click += new System.EventHandler(this.B_RemoveCatalog_Click);
            // 
            // B_Favorite
            // 
            this.B_Favorite.Enabled = false;
            this.B_Favorite.Location = new System.Drawing.Point(10, 248);
            this.B_Favorite.Name = "B_Favorite";
            this.B_Favorite.Size = new System.Drawing.Size(300, 26);
            this.B_Favorite.TabIndex = 5;
            this.B_Favorite.Text = "Dodaj do ulubionych";
            this.B_Favorite.UseVisualStyleBackColor = true;
            this.B_Favorite.Click += new System.EventHandler(this.B_Favorite_Click);
            // 
            // Parameters_panel
            // 
            this.Parameters_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Parameters_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Parameters_panel.Controls.Add(this.GB_Description);
            this.Parameters_panel.Controls.Add(this.Check_Attributes);
            this.Parameters_panel.Controls.Add(this.GB_Attributes);
            this.Parameters_panel.Controls.Add(this.GB_Custom);
            this.Parameters_panel.Controls.Add(this.Check_ReferenceLine);
            this.Parameters_panel.Controls.Add(this.B_Close);
            this.Parameters_panel.Controls.Add(this.B_Insert);
            this.Parameters_panel.Controls.Add(this.L_SignName);
            this.Parameters_panel.Controls.Add(this.selectedSign_Image);
            this.Parameters_panel.Location = new System.Drawing.Point(10, 322);
            this.Parameters_panel.Name = "Parameters_panel";
            this.Parameters_panel.Size = new System.Drawing.Size(907, 161);
            this.Parameters_panel.TabIndex = 1;
            // 
            // GB_Description
            // 
            this.GB_Description.Controls.Add(this.Label_Description);
            this.GB_Description.Location = new System.Drawing.Point(494, 79);
            this.GB_Description.Name = "GB_Description";
            this.GB_Description.Size = new System.Drawing.Size(395, 71);
            this.GB_Description.TabIndex = 11;
            this.GB_Description.TabStop = false;
            this.GB_Description.Text = "Opis";
            // 
            // Label_Description
            // 
            this.Label_Description.Location = new System.Drawing.Point(7, 21);
            this.Label_Description.Name = "Label_Description";
            this.Label_Description.Size = new System.Drawing.Size(382, 47);
            this.Label_Description.TabIndex = 0;
            this.Label_Description.Text = "Opis wybranego znaku";
            // 
            // Check_Attributes
            // 
            this.Check_Attributes.AutoSize = true;
            this.Check_Attributes.Checked = true;
            this.Check_Attributes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Check_Attributes.Location = new System.Drawing.Point(494, 48);
            this.Check_Attributes.Name = "Check_Attributes";
            this.Check_Attributes.Size = new System.Drawing.Size(107, 19);
            this.Check_Attributes.TabIndex = 11;
            this.Check_Attributes.Text = "Wstaw atrybuty";
            this.Check_Attributes.UseVisualStyleBackColor = true;
            // 
            // GB_Attributes
            // 
            this.GB_Attributes.Controls.Add(this.CB_Type);
            this.GB_Attributes.Controls.Add(this.label1);
            this.GB_Attributes.Controls.Add(this.CB_Backlit);
            this.GB_Attributes.Controls.Add(this.label2);
            this.GB_Attributes.Location = new System.Drawing.Point(171, 42);
            this.GB_Attributes.Name = "GB_Attributes";
            this.GB_Attributes.Size = new System.Drawing.Size(283, 108);
            this.GB_Attributes.TabIndex = 10;
            this.GB_Attributes.TabStop = false;
            this.GB_Attributes.Text = "Atrybuty";
            // 
            // CB_Type
            // 
            this.CB_Type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Type.FormattingEnabled = true;
            this.CB_Type.Location = new System.Drawing.Point(111, 28);
            this.CB_Type.Name = "CB_Type";
            this.CB_Type.Size = new System.Drawing.Size(152, 23);
            this.CB_Type.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Typ:";
            // 
            // CB_Backlit
            // 
            this.CB_Backlit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_Backlit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Backlit.FormattingEnabled = true;
            this.CB_Backlit.Location = new System.Drawing.Point(111, 58);
            this.CB_Backlit.Name = "CB_Backlit";
            this.CB_Backlit.Size = new System.Drawing.Size(152, 23);
            this.CB_Backlit.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Podświetlenie:";
            // 
            // GB_Custom
            // 
            this.GB_Custom.Controls.Add(this.L_Scale);
            this.GB_Custom.Controls.Add(this.NUD_Scale);
            this.GB_Custom.Controls.Add(this.L_NewName);
            this.GB_Custom.Controls.Add(this.TB_NewName);
            this.GB_Custom.Location = new System.Drawing.Point(171, 42);
            this.GB_Custom.Name = "GB_Custom";
            this.GB_Custom.Size = new System.Drawing.Size(283, 108);
            this.GB_Custom.TabIndex = 12;
            this.GB_Custom.TabStop = false;
            this.GB_Custom.Text = "Parametry wstawiania";
            this.GB_Custom.Visible = false;
            // 
            // L_Scale
            // 
            this.L_Scale.AutoSize = true;
            this.L_Scale.Location = new System.Drawing.Point(17, 31);
            this.L_Scale.Name = "L_Scale";
            this.L_Scale.Size = new System.Drawing.Size(38, 15);
            this.L_Scale.TabIndex = 0;
            this.L_Scale.Text = "Skala:";
            // 
            // NUD_Scale
            // 
            this.NUD_Scale.DecimalPlaces = 2;
            this.NUD_Scale.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_Scale.Location = new System.Drawing.Point(111, 28);
            this.NUD_Scale.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.NUD_Scale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.NUD_Scale.Name = "NUD_Scale";
            this.NUD_Scale.Size = new System.Drawing.Size(152, 23);
            this.NUD_Scale.TabIndex = 1;
            this.NUD_Scale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // L_NewName
            // 
            this.L_NewName.AutoSize = true;
            this.L_NewName.Location = new System.Drawing.Point(17, 61);
            this.L_NewName.Name = "L_NewName";
            this.L_NewName.Size = new System.Drawing.Size(78, 15);
            this.L_NewName.TabIndex = 2;
            this.L_NewName.Text = "Nowa nazwa:";
            // 
            // TB_NewName
            // 
            this.TB_NewName.Location = new System.Drawing.Point(111, 58);
            this.TB_NewName.Name = "TB_NewName";
            this.TB_NewName.Size = new System.Drawing.Size(152, 21);
            this.TB_NewName.TabIndex = 3;
            // 
            // Check_ReferenceLine
            // 
            this.Check_ReferenceLine.AutoSize = true;
            this.Check_ReferenceLine.Location = new System.Drawing.Point(494, 20);
            this.Check_ReferenceLine.Name = "Check_ReferenceLine";
            this.Check_ReferenceLine.Size = new System.Drawing.Size(151, 19);
            this.Check_ReferenceLine.TabIndex = 8;
            this.Check_ReferenceLine.Text = "Rysuj linię odniesienia";
            this.Check_ReferenceLine.UseVisualStyleBackColor = true;
            // 
            // B_Close
            // 
            this.B_Close.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.B_Close.Location = new System.Drawing.Point(689, 48);
            this.B_Close.Name = "B_Close";
            this.B_Close.Size = new System.Drawing.Size(200, 25);
            this.B_Close.TabIndex = 1;
            this.B_Close.Text = "Zamknij";
            this.B_Close.UseVisualStyleBackColor = true;
            this.B_Close.Click += new System.EventHandler(this.B_Close_Click);
            // 
            // B_Insert
            // 
            this.B_Insert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.B_Insert.Location = new System.Drawing.Point(689, 20);
            this.B_Insert.Name = "B_Insert";
            this.B_Insert.Size = new System.Drawing.Size(200, 25);
            this.B_Insert.TabIndex = 0;
            this.B_Insert.Text = "Wstaw";
            this.B_Insert.UseVisualStyleBackColor = true;
            this.B_Insert.Click += new System.EventHandler(this.B_Insert_Click);
            // 
            // L_SignName
            // 
            this.L_SignName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.L_SignName.AutoSize = true;
            this.L_SignName.Font = new System.Drawing.Font("Arial", 12F);
            this.L_SignName.Location = new System.Drawing.Point(170, 14);
            this.L_SignName.Name = "L_SignName";
            this.L_SignName.Size = new System.Drawing.Size(46, 18);
            this.L_SignName.TabIndex = 1;
            this.L_SignName.Text = "Znak:";
            // 
            // selectedSign_Image
            // 
            this.selectedSign_Image.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.selectedSign_Image.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selectedSign_Image.Location = new System.Drawing.Point(5, 10);
            this.selectedSign_Image.Name = "selectedSign_Image";
            this.selectedSign_Image.Size = new System.Drawing.Size(140, 140);
            this.selectedSign_Image.TabIndex = 0;
            this.selectedSign_Image.TabStop = false;
            // 
            // Signs_grid
            // 
            this.Signs_grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Signs_grid.BackColor = System.Drawing.SystemColors.Window;
            this.Signs_grid.Location = new System.Drawing.Point(315, 10);
            this.Signs_grid.Name = "Signs_grid";
            this.Signs_grid.Size = new System.Drawing.Size(602, 306);
            this.Signs_grid.TabIndex = 6;
            // 
            // Search
            // 
            this.Search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Search.Location = new System.Drawing.Point(69, 9);
            this.Search.Name = "Search";
            this.Search.Size = new System.Drawing.Size(219, 21);
            this.Search.TabIndex = 1;
            this.Search.TextChanged += new System.EventHandler(this.Search_TextChanged);
            // 
            // L_Search
            // 
            this.L_Search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.L_Search.AutoSize = true;
            this.L_Search.Location = new System.Drawing.Point(3, 12);
            this.L_Search.Name = "L_Search";
            this.L_Search.Size = new System.Drawing.Size(61, 15);
            this.L_Search.TabIndex = 0;
            this.L_Search.Text = "Wyszukaj:";
            // 
            // Search_panel
            // 
            this.Search_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Search_panel.Controls.Add(this.L_Search);
            this.Search_panel.Controls.Add(this.Search);
            this.Search_panel.Location = new System.Drawing.Point(10, 278);
            this.Search_panel.Name = "Search_panel";
            this.Search_panel.Size = new System.Drawing.Size(300, 38);
            this.Search_panel.TabIndex = 2;
            // 
            // Library_dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 489);
            this.Controls.Add(this.Search_panel);
            this.Controls.Add(this.Signs_grid);
            this.Controls.Add(this.Parameters_panel);
            this.Controls.Add(this.B_AddCatalog);
            this.Controls.Add(this.B_RemoveCatalog);
            this.Controls.Add(this.B_Favorite);
            this.Controls.Add(this.Files_treeView);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "Library_dlg";
            this.Text = "Biblioteka znaków";
            this.Parameters_panel.ResumeLayout(false);
            this.Parameters_panel.PerformLayout();
            this.GB_Description.ResumeLayout(false);
            this.GB_Attributes.ResumeLayout(false);
            this.GB_Attributes.PerformLayout();
            this.GB_Custom.ResumeLayout(false);
            this.GB_Custom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Scale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedSign_Image)).EndInit();
            this.Search_panel.ResumeLayout(false);
            this.Search_panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
