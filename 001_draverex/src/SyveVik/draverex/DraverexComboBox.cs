/*
 * Keeps the characters typed since the last reset in a buffer and selects the first item whose
 * text starts with them. Backspace empties the buffer and returns to the first item, Enter closes
 * the list, and losing focus or leaving the control also empties the buffer.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SyveVik.draverex
{
    public class DraverexComboBox : MetroFramework.Controls.MetroComboBox
    {
        StringBuilder sb = new StringBuilder();

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == 8) // Backspace
            {
                sb.Clear();
                SelectedIndex = 0;
            }
            else if (e.KeyChar == 13) // Entrée
            {
                DroppedDown = false;
            }
            else
            {
                sb.Append(e.KeyChar);
                // FindString gives -1 when no item starts with the buffer, which leaves nothing
                // selected; the buffer keeps growing until Backspace or focus loss.
                SelectedIndex = FindString(sb.ToString());
                SelectedText = sb.ToString();
            }
            e.KeyChar = '@';
        }

        protected override void OnLostFocus(EventArgs e)
        {
            sb.Clear();
            base.OnLostFocus(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            sb.Clear();
            base.OnLeave(e);
        }
    }
}
