/*
 * Shows a fixed-size window that loads the current line width and drawing scale from
 * ZWBHP_Settings into its controls and localizes the captions through the supplied text provider.
 * Confirming writes both values back through SettingsFileHandler and closes.
 */
using System;
using System.Windows.Forms;
using Library;
using System.Collections.Generic;
using System.Drawing;

namespace ZWBHP.Settings
{
    public partial class Settings_dlg : Form
	{
        public Settings_dlg(ITextProvider texts)
        {
            InitializeComponent();
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Icon = new Icon(ZWBHP_App.DataPath + "\\ZWBHP.ico");
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.AcceptButton = this.B_Confirm;
			// The designer makes B_Cancel a 1x1 button placed off the visible area, so Escape
			// closes the window without saving.
			this.CancelButton = this.B_Cancel;
			this.StartPosition = FormStartPosition.CenterScreen;
			getLPs(texts);
			// Scale entries must be added before SelectedIndex is set below, because an index with
			// no matching item throws.
			for (int i = 0; i < 4; i++)
			{
				CB_Scale.Items.Add(SettingsFileHandler.ScaleStringFromIndex(i));
			}
			num_lineWidth.Value = (decimal)ZWBHP_Settings.LineWidth;
			CB_Scale.SelectedIndex = ZWBHP_Settings.Scale;
		}

		private void B_Confirm_Click(object sender, EventArgs e)
		{
			// Scale is stored as the list index, not the displayed text.
			Dictionary<string, object> setups = new Dictionary<string, object>() {
				{ "LineWidth",    (double)num_lineWidth.Value },
				{ "Scale",        CB_Scale.SelectedIndex}
			};
			SettingsFileHandler.UpdateSettings(ZWBHP_Settings.file, setups);
			this.Close();
		}

		private void B_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		void getLPs(ITextProvider texts)
		{
			this.Text = texts.get("IDS_Settings_Title");
			L_lineWidth.Text = texts.get("IDS_Settings_LineWidth") + ":";
			L_drawingScale.Text = texts.get("IDS_Settings_Scale") + ":";
			B_Confirm.Text = texts.get("IDS_Apply");

		}
	}
}
