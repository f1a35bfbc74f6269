using System.Drawing;
using System.Windows.Forms;

namespace Library.Controls
{
    /// <summary>
    /// TextBox that shows a grey cue while it is empty and has no focus; Text stays what the user typed.
    /// </summary>
    public class TextBox_Cue : TextBox
    {
        private string _cue;

        public string Cue
        {
            get { return _cue; }
            set
            {
                _cue = value;
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: the cue is drawn over the empty box, never stored in Text.
            if (m.Msg == 0x000F && string.IsNullOrEmpty(Text) && !Focused && !string.IsNullOrEmpty(_cue))
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, _cue, Font, ClientRectangle, SystemColors.GrayText, BackColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
