/*
 * Shows right-to-left, right-aligned message boxes with Persian captions. Each kind of message has
 * its own icon and buttons, and ShowMessage maps a MsgType to one of them.
 */
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Persian right-to-left message boxes.
    /// </summary>
    public static class MsgLib
    {
        public enum MsgType
        {
            Information,
            Warning,
            Error,
            Question
        }

        public enum DefaultButton
        {
            Button1,
            Button2,
            Button3
        }

        /// <summary>
        /// Every box goes through Show, so all of them get right-to-left reading and right
        /// alignment.
        /// </summary>
        const MessageBoxOptions Rtl = MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;

        static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def = MessageBoxDefaultButton.Button1)
        {
            return MessageBox.Show(text, caption, buttons, icon, def, Rtl);
        }

        public static DialogResult Alarm(string Text)
        {
            return Show(Text, "هشدار", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult Note(string Text)
        {
            return Show(Text, "توجه", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Question(string Text)
        {
            return Show(Text, "پرسش", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult AlarmQuestion(string Text, DefaultButton Default)
        {
            // MessageBoxDefaultButton values step by 0x100, so Button1 (0) maps to 0, Button2 (1)
            // to 0x100, and Button3 (2) to 0x200. Button3 has no effect with only Yes and No.
            return Show(Text, "هشدار", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, (MessageBoxDefaultButton)((int)Default * 0x100));
        }

        public static DialogResult ShowMessage(MsgType Type, string Text)
        {
            switch (Type)
            {
                case MsgType.Warning:
                    return Alarm(Text);
                case MsgType.Error:
                    // Only Error has no method of its own; it uses the error icon with a single OK
                    // button.
                    return Show(Text, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                case MsgType.Question:
                    return Question(Text);
                // Information and any value not listed get the plain note box.
                default:
                    return Note(Text);
            }
        }
    }
}
