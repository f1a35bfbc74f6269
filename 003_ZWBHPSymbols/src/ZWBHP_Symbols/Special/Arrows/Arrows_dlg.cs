/*
 * Builds a dialog that lists arrow symbols found on disk and inserts the chosen one into the
 * drawing. The constructor does all the loading: each .dwg file in the templates'
 * Horizontal\Arrows folder becomes one row, with a 32x32 preview taken from a .png of the same
 * name and a description looked up in desc.ini. Captions come from the passed ITextProvider.
 * Insert passes the selected row's text, the bare file name, to ArrowDrawer.InsertIntoDrawing and
 * keeps the dialog open for further inserts.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using Library;

namespace ZWBHP_Symbols.Special.Arrows
{
    /// <summary>
    /// Okno dialogowe z wyborem strzałek
    /// </summary>
    public class Arrows_dlg : Form
    {
        /// <summary>
        /// Lista wyboru
        /// </summary>
        ListView LV_Choice;

        /// <summary>
        /// Przycisk 'Zamknij'
        /// </summary>
        Button B_Close;

        /// <summary>
        /// Przycisk 'Wstaw'
        /// </summary>
        Button B_Insert;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tworzy okno dialogowe z wyborem strzałek
        /// </summary>
        public Arrows_dlg( ITextProvider texts )
        {
            InitializeComponent();
            MaximizeBox = false;
            MinimizeBox = false;
            Icon = new Icon( ZWBHP.ZWBHP_App.DataPath + @"\ZWBHP.ico" );
            FormBorderStyle = FormBorderStyle.FixedSingle;
            CancelButton = B_Close;
            AcceptButton = B_Insert;
            StartPosition = FormStartPosition.CenterScreen;

            LV_Choice.View = View.Details;

            // ustawia tekst do wyświetlenia
            ImageList ArrowsImages = new ImageList()
            {
                ImageSize = new Size( 32, 32 )
            };

            Text = texts.get( "IDS_Arrows" );
            B_Insert.Text = texts.get( "IDS_Insert" );
            B_Close.Text = texts.get( "IDS_Close" );

            LV_Choice.Columns.Add( texts.get( "IDS_Symbol" ) , 100 );
            LV_Choice.Columns.Add( texts.get( "IDS_Name" ) , 360 );

            // wczytuje symbole i ich opisy z plików
            string PathToSymbols = ZWBHP.ZWBHP_App.TemplatesPath + @"\Horizontal\Arrows\";
            // The order of these full paths sets index i, which links each list row to its image
            // in ArrowsImages.
            string[] arrowsFileNames = Directory.GetFiles(PathToSymbols, "*.dwg");
            // Each desc.ini line is read as "name,description"; if the file is absent,
            // ReadAllLines throws and the dialog is not built.
            string[] arrowsFileDesc = File.ReadAllLines(PathToSymbols + "desc.ini");

            for( int i = 0 ; i < arrowsFileNames.Length ; i++ )
            {
                // usuwa końcówkę '.dwg' i wszystko przed nazwą symbolu
                string ArrowsFile = arrowsFileNames[i].Substring(arrowsFileNames[i].LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                // Drops the last four characters, the ".dwg" extension guaranteed by the filter,
                // e.g. "...\Arrows\Left.dwg" gives "Left" after the path cut above.
                ArrowsFile = ArrowsFile.Substring(0, ArrowsFile.Length - 4);

                // wczytuje grafikę i dodaje jako Item do ImageList
                try
                {
                    // The preview must share the .dwg file's base name, e.g. "Left.png" for
                    // "Left.dwg".
                    Image BMP = Image.FromFile(PathToSymbols + ArrowsFile + ".png");
                    ArrowsImages.Images.Add(BMP);
                }
                catch
                {
                    // A blank bitmap is still added when the .png is missing or unreadable, so
                    // image index i keeps matching the row built with index i.
                    ArrowsImages.Images.Add(new Bitmap(32, 32));
                }

                // dodaje do wyboru nazwę symbolu i grafikę
                ListViewItem ArrowsItem = new ListViewItem(ArrowsFile, i);

                // dodaje opis symbolu
                for( int j = 0 ; j < arrowsFileDesc.Length ; j++ )
                {
                    // Lines are split on commas; only the first field is compared and only the
                    // second is shown.
                    string[] TableLine = arrowsFileDesc[j].Split(',');

                    // trzeba używać operatora == (porównuje zawartość), ponieważ w
                    // przeciwnym wypadku porównywane są miejsca w pamięci
                    if( TableLine[0] == ArrowsFile )
                    {
                        // The first matching line wins; a symbol with no matching line gets a row
                        // with an empty Name column.
                        ArrowsItem.SubItems.Add(TableLine[1]);
                        break;
                    }
                }

                // dodaje symbol z opisem do listy
                LV_Choice.Items.Add(ArrowsItem);
            }

            // In the Details view the rows draw their icons from SmallImageList, looked up by the
            // index given to each row.
            LV_Choice.SmallImageList = ArrowsImages;
        }

        /// <summary>
        /// Przycisk 'Zamknij' okna dialogowego
        /// </summary>
        void B_Close_Click( object sender, EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// Przycisk 'Wstaw' okna dialogowego
        /// </summary>
        void B_Insert_Click( object sender, EventArgs e )
        {
            // With nothing selected the button does nothing.
            if( LV_Choice.SelectedItems.Count == 0 )
                return;

            // The dialog is hidden while the arrow is inserted and shown again afterwards, so
            // several arrows can be placed in one session.
            Hide();
            ArrowDrawer.InsertIntoDrawing( LV_Choice.SelectedItems[ 0 ].Text );
            Show();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LV_Choice = new System.Windows.Forms.ListView();
            this.B_Close = new System.Windows.Forms.Button();
            this.B_Insert = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LV_Choice
            // 
            this.LV_Choice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LV_Choice.FullRowSelect = true;
            this.LV_Choice.GridLines = true;
            this.LV_Choice.HideSelection = false;
            this.LV_Choice.Location = new System.Drawing.Point(7, 15);
            this.LV_Choice.Name = "LV_Choice";
            this.LV_Choice.Size = new System.Drawing.Size(468, 226);
            this.LV_Choice.TabIndex = 0;
            this.LV_Choice.UseCompatibleStateImageBehavior = false;
            // 
            // B_Close
            // 
            this.B_Close.Location = new System.Drawing.Point(400, 246);
            this.B_Close.Name = "B_Close";
            this.B_Close.Size = new System.Drawing.Size(75, 25);
            this.B_Close.TabIndex = 1;
            this.B_Close.Text = "Zamknij";
            this.B_Close.UseVisualStyleBackColor = true;
            this.B_Close.Click += new System.EventHandler(this.B_Close_Click);
            // 
            // B_Insert
            // 
            this.B_Insert.Location = new System.Drawing.Point(316, 246);
            this.B_Insert.Name = "B_Insert";
            this.B_Insert.Size = new System.Drawing.Size(75, 25);
            this.B_Insert.TabIndex = 2;
            this.B_Insert.Text = "Wstaw";
            this.B_Insert.UseVisualStyleBackColor = true;
            this.B_Insert.Click += new System.EventHandler(this.B_Insert_Click);
            // 
            // Arrows_dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 276);
            this.Controls.Add(this.B_Insert);
            this.Controls.Add(this.B_Close);
            this.Controls.Add(this.LV_Choice);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "Arrows_dlg";
            this.Text = "Strzałki";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
