/*
 * Collects route parameters in a dialog: direction, purpose, vehicle type, vehicle width and
 * reference line. From these it keeps a minimum route width and hands the chosen width to
 * Route_cmd.Draw. The constructor fills the combo boxes with localized strings from texts and
 * restores their selections from RouteConfig_Settings. It then computes the first minimum and only
 * after that attaches the change handlers. Both buttons copy the selections back to
 * RouteConfig_Settings before the dialog closes.
 */
using System;
using System.Windows.Forms;
using Library;

namespace ZWBHP_Vertical.Route
{
    public partial class RouteConfig_dlg : Form
    {
        /// <summary>
        /// Both fields are static, so every instance of the dialog shares them; szerokosc is the
        /// width later passed to drawing.
        /// </summary>
        private static int szerokosc;
        private static int MinWidth;
        private ITextProvider texts;

        public RouteConfig_dlg(ITextProvider txts)
        {
            texts = txts;

            // Must run before any line below touches a control.
            InitializeComponent();

            MaximizeBox = false;
            MinimizeBox = false;
            Icon = new System.Drawing.Icon(ZWBHP.ZWBHP_App.DataPath + @"\ZWBHP.ico");
            FormBorderStyle = FormBorderStyle.FixedSingle;
            AcceptButton = B_Draw;
            CancelButton = B_Close;

            StartPosition = FormStartPosition.CenterScreen;

            getLPs();
            CB_Direction.Items.Add(texts.get("IDS_Route_Oneway"));
            CB_Direction.Items.Add(texts.get("IDS_Route_Twoway"));
            // The stored index must be 0 or 1 here, because WinForms throws
            // ArgumentOutOfRangeException for an index outside the item list.
            CB_Direction.SelectedIndex = RouteConfig_Settings.SelectedDirection;

            CB_Purpose.Items.Add(texts.get("IDS_Route_Vehicles"));
            CB_Purpose.Items.Add(texts.get("IDS_Route_Pedestrians"));
            CB_Purpose.SelectedIndex = RouteConfig_Settings.SelectedPurpose;

            CB_Type.Items.Add(texts.get("IDS_Route_Nonmotorized"));
            CB_Type.Items.Add(texts.get("IDS_Route_Motorized"));
            CB_Type.SelectedIndex = RouteConfig_Settings.SelectedType;

            CB_refLine.Items.Add(texts.get("IDS_Route_Middle"));
            CB_refLine.Items.Add(texts.get("IDS_Route_Upper"));
            CB_refLine.Items.Add(texts.get("IDS_Route_Lower"));
            CB_refLine.SelectedIndex = RouteConfig_Settings.SelectedRefLine;

            // transporterWidth gets no value in the designer, so it starts at 0 and the first
            // minimum is just the constant term, for example 200 for two-way, index 1, type 1.
            MinWidth = calculateMinWidth((int)transporterWidth.Value, CB_Direction.SelectedIndex, CB_Purpose.SelectedIndex, CB_Type.SelectedIndex);
            Min_width.Text = texts.get("IDS_Route_MinWidth") + MinWidth.ToString() + " cm";
            Width.Value = (decimal)MinWidth;
            // Sets szerokosc directly as well, since Width_ValueChanged fires only if Width.Value
            // actually changed.
            szerokosc = (int)Width.Value;


            // Attached only after every selection is restored, so the restore steps cannot trigger
            // a recalculation while other combo boxes are still at index -1. CB_refLine is not
            // attached because the reference line does not affect the minimum.
            CB_Direction.SelectedValueChanged += anyValueChanged;
            CB_Purpose.SelectedValueChanged += anyValueChanged;
            CB_Type.SelectedValueChanged += anyValueChanged;
            transporterWidth.ValueChanged += anyValueChanged;
        }

        private void B_Close_Click(object sender, EventArgs e)
        {
            UpdateSettings();
            Close();
        }

        private void B_Draw_Click(object sender, EventArgs e)
        {
            // The warning does not stop drawing. The route is still drawn at the smaller width.
            // It is shown before Dispose: under Mono a message box after it closes at once and
            // the dialog's loop never ends.
            if (szerokosc < MinWidth)
                MessageBox.Show(texts.get("IDS_LowWidth"), texts.get("IDS_Warning"));

            UpdateSettings();
            Close();
            Dispose();


            // szerokosc and the reference line are read from static state, so they stay valid
            // after the dialog has been disposed.
            Route_cmd.Draw(szerokosc, RouteConfig_Settings.SelectedRefLine, texts);
        }

        private void Width_ValueChanged(object sender, EventArgs e)
        {
            szerokosc = (int)Width.Value;
        }

        /// <summary>
        /// Only ever raises the width. With one-way, purpose 0 and vehicle width 80, the minimum is
        /// 140: a width of 120 becomes 140, while a width of 300 is kept.
        /// </summary>
        private void anyValueChanged(object sender, EventArgs e)
        {
            MinWidth = calculateMinWidth((int)transporterWidth.Value, CB_Direction.SelectedIndex, CB_Purpose.SelectedIndex, CB_Type.SelectedIndex);
            Min_width.Text = texts.get("IDS_Route_MinWidth") + MinWidth.ToString() + " cm";
            if (MinWidth > Width.Value)
            {
                Width.Value = (decimal)MinWidth;
                szerokosc = MinWidth;
            }
        }

        // SELECTED DIRECTION: TWOWAY == 1
        // SELECTED TYPE: MOTORIZED == 1
        // SELECTED REFLINE: MIDDLE == 0, UPPER == 1, LOWER == 2
        private int calculateMinWidth(
            int transporterWidth, 
            int dwukierunkowy, 
            int dlaWszystkich, 
            int pojazdSilnikowy)
        {
            // The type only matters when the purpose index is 1. For a vehicle width of 80:
            // two-way gives 360, 340 or 250, and one-way gives 180, 170 or 140.
            if (dwukierunkowy == 1) // DWUKIERUNKOWY
            {
                if (dlaWszystkich == 1) // DLA WSZYSTKICH
                {
                    if (pojazdSilnikowy == 1)   // POJAZD SILNIKOWY
                    {
                        return 2 * transporterWidth + 200;                                    
                    }
                    else     // POJAZD NIESILNIKOWY
                    {
                        return 2 * transporterWidth + 180;
                    }
                }
                else    // TYLKO ŚRODKI TRANSPORTU
                {
                    return 2 * transporterWidth + 90;
                }
            }
            else    // JEDNOKIERUNKOWY
            {
                if (dlaWszystkich == 1) // DLA WSZYSTKICH
                {
                    if (pojazdSilnikowy == 1)   // POJAZD SILNIKOWY
                    {
                        return transporterWidth + 100;
                    }
                    else     // POJAZD NIESILNIKOWY
                    {
                        return transporterWidth + 90;
                    }
                }
                else    // TYLKO ŚRODKI TRANSPORTU
                {
                    return transporterWidth + 60;
                }
            }
        }

        /// <summary>
        /// Saves the indices so the next dialog opens with the same selections.
        /// </summary>
        private void UpdateSettings()
        {
            RouteConfig_Settings.SelectedDirection = CB_Direction.SelectedIndex;
            RouteConfig_Settings.SelectedPurpose = CB_Purpose.SelectedIndex;
            RouteConfig_Settings.SelectedType = CB_Type.SelectedIndex;
            RouteConfig_Settings.SelectedRefLine = CB_refLine.SelectedIndex;
        }

        /// <summary>
        /// Replaces the designer texts with localized strings; the Min_width label is filled
        /// separately wherever the minimum is recomputed.
        /// </summary>
        private void getLPs()
        {
            Text = texts.get("IDS_Route_Title");
            L_Kierunek.Text = texts.get("IDS_Route_Direction");
            L_przeznaczenie.Text = texts.get("IDS_Route_Purpose");
            L_szPojazdu.Text = texts.get("IDS_Route_VehicleWidth");
            L_Top.Text = texts.get("IDS_Route_VehicleType");
            L_Width.Text = texts.get("IDS_Route_RouteWidth");
            L_lOdniesienia.Text = texts.get("IDS_Route_RefLine");
            B_Close.Text = texts.get("IDS_Close");
            B_Draw.Text = texts.get("IDS_Draw");
        }
    }
}
