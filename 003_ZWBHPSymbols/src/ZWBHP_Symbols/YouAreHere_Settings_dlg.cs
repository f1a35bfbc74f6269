using System.Windows.Forms;
using Library;

namespace ZWBHP_Symbols.Special
{
    class YouAreHere_Settings_dlg : Settings_form
    {
        internal YouAreHere_Settings_dlg(ITextProvider texts) : base(texts)
        {
            Button point = AddColor(texts.get("IDS_PointColor"), YouAreHere_Settings.PointColor);
            NumericUpDown radius = AddNumber(texts.get("IDS_PointSize"), YouAreHere_Settings.radius);
            Button leader = AddColor(texts.get("IDS_YouAreHere_LeaderColor"), YouAreHere_Settings.refLineColor);
            TextBox text = new TextBox { Text = YouAreHere_Settings.text, Width = 120 };
            AddRow(texts.get("IDS_YouAreHere_Text"), text);
            AddButtons(texts, () =>
            {
                YouAreHere_Settings.PointColor = ColorOf(point);
                YouAreHere_Settings.radius = (double)radius.Value;
                YouAreHere_Settings.refLineColor = ColorOf(leader);
                YouAreHere_Settings.text = text.Text;
            });
        }
    }
}
