/*
 * Shows modal MessageBox dialogs with fixed captions: OK-only error and information messages, and
 * a Yes/No question whose answer is returned to the caller.
 */
using System.Windows.Forms;

namespace App
{
    class MessageDialogs
    {
        public static void ShowError(string msg)
        {
            DialogResult res = MessageBox.Show(msg, "پیام", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
        public static void ShowInfo(string msg)
        {
            MessageBox.Show(msg, "پیام", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowQuestion(string msg)
        {
            // Button2 makes No the default, so pressing Enter declines.
            return MessageBox.Show(msg, "توجه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }
    }
}
