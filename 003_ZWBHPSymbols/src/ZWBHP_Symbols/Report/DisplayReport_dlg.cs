using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Library;
using CalriTor;
using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWBHP_Symbols.Report
{
    /// <summary>
    /// Tworzy tabelkę z zestawieniem powtarzających się znaków
    /// w pliku rysunkowym
    /// </summary>
    /// <param name="input">Znaki, na podstawie których ma być utworzone zestawienie</param>
    /// <param name="texts">Obiekt <paramref name="ITextProvider"/> przechowujący
    /// teksty w bieżącym języku</param>
    internal class DisplayReport_dlg : Form
    {
        /// <summary>
        /// Referencja do obiektu <paramref name="ITextProvider"/> przechowującego teksty w bieżącym języku
        /// </summary>
        ITextProvider texts;

        /// <summary>
        /// Lista wszystkich EK i znaków z wybranego pliku rysunkowego,
        /// na podstawie których będzie tworzony raport
        /// </summary>
        static List<Sign> Report;

        /// <summary>
        /// Znaki wejściowe, na podstawie których zostanie utworzony raport
        /// </summary>
        static ObjectIdCollection input;

        /// <summary>
        /// Panel z tabelką
        /// </summary>
        Panel panel1;

        /// <summary>
        /// Tabelka z zestawieniem
        /// </summary>
        DataGridView DGV_Report;

        /// <summary>
        /// Przycisk 'Zamknij'
        /// </summary>
        Button B_Close;

        /// <summary>
        /// Przycisk 'Reset'
        /// </summary>
        Button B_Reset;

        /// <summary>
        /// Przycisk 'Zapisz jako'
        /// </summary>
        Button B_Export;

        /// <summary>
        /// Przycisk 'Wstaw'
        /// </summary>
        Button B_Insert;

        /// <summary>
        /// Przycisk 'Dodaj znaki'
        /// </summary>
        Button B_Add;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tworzy tabelkę z zestawieniem powtarzających się znaków
        /// w pliku rysunkowym
        /// </summary>
        /// <param name="InputReport">Znaki, na podstawie których ma być utworzone zestawienie</param>
        /// <param name="txts">Obiekt <paramref name="ITextProvider"/> przechowujący
        /// teksty w bieżącym języku</param>
        internal DisplayReport_dlg( ObjectIdCollection InputReport, ITextProvider txts)
        {
            // kopiuje referencje
            texts = txts;
            // Report and input are static, so they hold the state of the most recently built
            // dialog. B_Add_Click reads input back to merge it with a new selection.
            input = InputReport;

            // agreguje znaki do raportu
            Report = CreateReport.Signs(input, texts);

            // inicjuje okno dialogowe
            InitializeComponent();
            MaximizeBox = false;
            MinimizeBox = false;
            Icon = new Icon( ZWBHP.ZWBHP_App.DataPath + @"\ZWBHP.ico" );
            FormBorderStyle = FormBorderStyle.FixedSingle;
            CancelButton = B_Close;
            StartPosition = FormStartPosition.CenterScreen;

            // ustawia położenie tekstu w tabelce na środku komórki
            DGV_Report.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGV_Report.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // sprawdza, czy występują znaki BHP
            bool containsBhpSign = Report.Any(s => s.IsBhp);

            // ustawia kolumny w tabelce
            DGV_Report.Columns.Add( texts.get( "IDS_Amount" ), texts.get( "IDS_Amount" ) );
            // The header text carries five leading spaces, while the column name is the bare text.
            DGV_Report.Columns.Add( texts.get( "IDS_Library_Labels_SignName" ),
                "     " + texts.get( "IDS_Library_Labels_SignName" ) );
            // This flag decides between four columns and two. The FillWeight indexes and the row
            // layout below follow the same branch, so each row has one cell per column.
            if( containsBhpSign )
            {
                DGV_Report.Columns.Add( texts.get( "IDS_Library_Labels_Type" ),
                    "     " + texts.get( "IDS_Library_Labels_Type" ) );
                DGV_Report.Columns.Add( texts.get( "IDS_Library_Illuminated" ),
                    "     " + texts.get( "IDS_Library_Illuminated" ) );
            }

            // dopasowuje szerokość kolumn do wysokości wierszy i formatuje komórki
            DGV_Report.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // FillWeight only takes effect in Fill mode. The weights in each branch sum to 100, so
            // with four columns the amount column gets 12% of the width.
            DGV_Report.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DGV_Report.RowHeadersVisible = false;
            if( containsBhpSign )
            {
                DGV_Report.Columns[ 0 ].FillWeight = 12f;
                DGV_Report.Columns[ 1 ].FillWeight = 18f;
                DGV_Report.Columns[ 2 ].FillWeight = 35f;
                DGV_Report.Columns[ 3 ].FillWeight = 35f;
            }
            else
            {
                DGV_Report.Columns[ 0 ].FillWeight = 30f;
                DGV_Report.Columns[ 1 ].FillWeight = 70f;
            }

            // lokalizuje okno dialogowe
            GetLPs();

            // wczytuje znaki
            List<(int, Sign)> Summary = GroupReports();
            foreach( var item in Summary )
            {
                // A missing type or illumination is shown as "-". The CSV export and the inserted
                // table read this grid, so they get the same text.
                if( containsBhpSign )
                    DGV_Report.Rows.Add( item.Item1, item.Item2.Name, item.Item2.Type ?? "-", item.Item2.Lit ?? "-" );
                else
                    DGV_Report.Rows.Add( item.Item1, item.Item2.Name );
            }

        }

        /// <summary>
        /// Scala podobne typy znaków i zwraca listę zestawioną w formacie:
        /// ilość, znak
        /// </summary>
        /// <returns>Lista par: ilość, znak</returns>
        static List<(int, Sign)> GroupReports()
        {
            // Keeps the order of first appearance and counts repeats, so signs A, B, A give (2,
            // A), (1, B). Each sign is checked against every group found so far, so time grows
            // with signs times groups.
            List<(int, Sign)> Summary = new List<(int, Sign)>();
            bool isPresent = false;

            // w pętli dla każdego znaku w raporcie
            foreach( Sign S in Report )
            {
                isPresent = false;
                // sprawdza w pętli czy podany symbol został już wcześniej dodany do podsumowania
                for( Int32 j = 0 ;
                    j < Summary.Count() ;
                    j++ )
                    if( CompareSigns( S , Summary[ j ].Item2 ) )
                    {
                        Summary[ j ] = (Summary[ j ].Item1 + 1, Summary[ j ].Item2);
                        isPresent = true;
                        break;
                    }
                // jeżeli nie to je dodaje do listy
                if( !isPresent )
                {
                    Summary.Add((1, S));
                }
            }

            return Summary;
        }

        /// <summary>
        /// Sprawdza czy nazwy i opisy dla dwóch znaków się zgadzają
        /// </summary>
        /// <param name="S1">Pierwszy znak</param>
        /// <param name="S2">Drugi znak</param>
        /// <returns>True, jeżeli warunek jest spełniony</returns>
        static bool CompareSigns( Sign S1 , Sign S2 )
        {
            // Signs merge into one row only if Name, Lit and Type are all equal under ==. Signs
            // that differ in any of them stay in separate rows.
            if( S1.Name == S2.Name && S1.Lit == S2.Lit && S1.Type == S2.Type ) return true;
            else return false;
        }

        /// <summary>
        /// Przycisk 'Zamknij' okna dialogowego
        /// </summary>
        void B_Close_Click( object sender , EventArgs e )
        {
            // zamyka okno
            Close();
        }

        /// <summary>
        /// Przycisk 'Dodaj znaki' okna dialogowego
        /// </summary>
        void B_Add_Click( object sender , EventArgs e )
        {
            // wybiera nowe znaki
            var input = Report_cmd.SelectSigns( texts );
            // jeżeli znaki udało się wybrać
            if( input != null )
            {
                ObjectIdCollection obj = new ObjectIdCollection();
                // The new selection and the previous ids are joined. The HashSet then drops ids
                // present in both, so a sign picked again is not counted twice.
                obj.Add( Report_cmd.FilterSelectionSet( input ) );
                obj.Add( DisplayReport_dlg.input );

                HashSet<ObjectId> idsHashSet = new HashSet<ObjectId>();
                foreach( ObjectId id in obj ) idsHashSet.Add( id );
                ObjectId[] idsDistinct = idsHashSet.ToArray();

                // zamyka je i tworzy od nowa
                Hide();
                // Hide takes this dialog off screen at once. Being modal, it finishes closing only
                // after this handler returns, which is after the new dialog below is closed.
                Close();
                // The new dialog rebuilds Report and input from the merged ids.
                using( var cmd = new DisplayReport_dlg( new ObjectIdCollection { idsDistinct } , texts ) )
                    cmd.ShowDialog();
            }
        }

        /// <summary>
        /// Przycisk 'Reset' okna dialogowego
        /// </summary>
        void B_Reset_Click( object sender , EventArgs e )
        {
            // chowa okno dialogowe i zamyka
            Hide();
            // The replacement dialog is built from null rather than the current selection, and its
            // constructor overwrites the static input and Report.
            Close();
            // tworzy je ponownie z nowymi ustawieniami
            using( var cmd = new DisplayReport_dlg( null , texts ) )
                cmd.ShowDialog();
        }

        /// <summary>
        /// Przycisk 'Zapisz jako' okna dialogowego
        /// </summary>
        void B_Export_Click( object sender , EventArgs e )
        {
            // otwiera okno dialogowe z zapisem pliku
            using( SaveFileDialog sfd = new SaveFileDialog()
            {
                Filter = "CSV Files|*.csv" ,
                Title = texts.get( "IDS_SaveAs_CSV" )
            } )
            {
                // sprawdza czy wybrano plik .csv
                if( sfd.ShowDialog() == DialogResult.OK )
                    ExportToFile.CSV( DGV_Report , sfd.FileName );
            }
        }

        /// <summary>
        /// Przycisk 'Wstaw' okna dialogowego
        /// </summary>
        void B_Insert_Click( object sender , EventArgs e )
        {
            // wstawia raport do rysunku
            InsertToDrawing.AsTable( DGV_Report, texts );
        }

        /// <summary>
        /// Pobiera tabele lokalizacyjne i ustawia je w okienku
        /// </summary>
        void GetLPs()
        {
            Text = texts.get( "IDS_Report_Title" );
            B_Add.Text = texts.get( "IDS_AddSigns" );
            B_Insert.Text = texts.get( "IDS_Insert" );
            B_Export.Text = texts.get( "IDS_SaveAs" );
            B_Reset.Text = texts.get( "IDS_Reset" );
            B_Close.Text = texts.get( "IDS_Close" );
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.DGV_Report = new System.Windows.Forms.DataGridView();
            this.B_Close = new System.Windows.Forms.Button();
            this.B_Reset = new System.Windows.Forms.Button();
            this.B_Export = new System.Windows.Forms.Button();
            this.B_Insert = new System.Windows.Forms.Button();
            this.B_Add = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Report)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.DGV_Report);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(477, 241);
            this.panel1.TabIndex = 0;
            // 
            // DGV_Report
            // 
            this.DGV_Report.AllowUserToAddRows = false;
            this.DGV_Report.AllowUserToDeleteRows = false;
            this.DGV_Report.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Report.Location = new System.Drawing.Point(3, 3);
            this.DGV_Report.Name = "DGV_Report";
            this.DGV_Report.ReadOnly = true;
            this.DGV_Report.Size = new System.Drawing.Size(469, 233);
            this.DGV_Report.TabIndex = 0;
            // 
            // B_Close
            // 
            this.B_Close.Location = new System.Drawing.Point(509, 229);
            this.B_Close.Name = "B_Close";
            this.B_Close.Size = new System.Drawing.Size(100, 25);
            this.B_Close.TabIndex = 1;
            this.B_Close.Text = "Zamknij";
            this.B_Close.UseVisualStyleBackColor = true;
            this.B_Close.Click += new System.EventHandler(this.B_Close_Click);
            // 
            // B_Reset
            // 
            this.B_Reset.Location = new System.Drawing.Point(509, 198);
            this.B_Reset.Name = "B_Reset";
            this.B_Reset.Size = new System.Drawing.Size(100, 25);
            this.B_Reset.TabIndex = 2;
            this.B_Reset.Text = "Reset";
            this.B_Reset.UseVisualStyleBackColor = true;
            this.B_Reset.Click += new System.EventHandler(this.B_Reset_Click);
            // 
            // B_Export
            // 
            this.B_Export.Location = new System.Drawing.Point(509, 74);
            this.B_Export.Name = "B_Export";
            this.B_Export.Size = new System.Drawing.Size(100, 25);
            this.B_Export.TabIndex = 3;
            this.B_Export.Text = "Zapisz jako";
            this.B_Export.UseVisualStyleBackColor = true;
            this.B_Export.Click += new System.EventHandler(this.B_Export_Click);
            // 
            // B_Insert
            // 
            this.B_Insert.Location = new System.Drawing.Point(509, 43);
            this.B_Insert.Name = "B_Insert";
            this.B_Insert.Size = new System.Drawing.Size(100, 25);
            this.B_Insert.TabIndex = 4;
            this.B_Insert.Text = "Wstaw";
            this.B_Insert.UseVisualStyleBackColor = true;
            this.B_Insert.Click += new System.EventHandler(this.B_Insert_Click);
            // 
            // B_Add
            // 
            this.B_Add.Location = new System.Drawing.Point(509, 12);
            this.B_Add.Name = "B_Add";
            this.B_Add.Size = new System.Drawing.Size(100, 25);
            this.B_Add.TabIndex = 5;
            this.B_Add.Text = "Dodaj znaki";
            this.B_Add.UseVisualStyleBackColor = true;
            this.B_Add.Click += new System.EventHandler(this.B_Add_Click);
            // 
            // DisplayReport_dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 266);
            this.Controls.Add(this.B_Add);
            this.Controls.Add(this.B_Insert);
            this.Controls.Add(this.B_Export);
            this.Controls.Add(this.B_Reset);
            this.Controls.Add(this.B_Close);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "DisplayReport_dlg";
            this.Text = "Zestawienie znaków";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Report)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
