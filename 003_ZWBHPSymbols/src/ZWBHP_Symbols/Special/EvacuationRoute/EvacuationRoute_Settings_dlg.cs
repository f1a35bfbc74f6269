using System.Windows.Forms;
using Lib = Library;

namespace ZWBHP_Symbols.Special.EvacuationRoute
{
    class EvacuationRoute_Settings_dlg : Settings_form
    {
        internal EvacuationRoute_Settings_dlg(Lib.ITextProvider texts) : base(texts)
        {
            Button color = AddColor(texts.get("IDS_ER_LineColor"), EvacuationRoute_Settings.LineColor);
            NumericUpDown width = AddNumber(texts.get("IDS_ER_LineSize"), EvacuationRoute_Settings.LineWidth);
            NumericUpDown arrow = AddNumber(texts.get("IDS_ER_ArrowSize"), EvacuationRoute_Settings.ArrowSize);
            AddButtons(texts, () =>
            {
                EvacuationRoute_Settings.LineColor = ColorOf(color);
                EvacuationRoute_Settings.LineWidth = (double)width.Value;
                EvacuationRoute_Settings.ArrowSize = (double)arrow.Value;
            });
        }
    }
}
