/*
 * Provides a wait cursor that is undone by Dispose, for use in a using block, and message box
 * helpers that map the program's own button, icon and result enums onto the Windows Forms ones.
 */
using System;
using System.Windows.Forms;

namespace Ber
{
    /// <summary>Homokóra-kurzor a blokk végéig</summary>
    public class HourGlass : IDisposable
    {
        /// <summary>
        /// Captured in the field initializer, which runs before the constructor switches to the
        /// wait cursor, so Dispose restores the cursor that was active before.
        /// </summary>
        readonly Cursor elozo = Cursor.Current;

        public HourGlass()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = elozo;
        }
    }

    public enum MsgButtons { OK, OKCancel, YesNo, YesNoCancel }
    public enum MsgBoxIcon { None, Information, Question, Warning, Error }
    public enum MsgBoxAnimateStyle { None, FadeIn }
    public enum MsgBoxDialogResult { None, OK, Cancel, Yes, No }

    /// <summary>Üzenetablakok</summary>
    public static class MsgBox
    {
        public static MsgBoxDialogResult Show(string text, string caption, MsgButtons gombok, MsgBoxIcon ikon, MessageBoxDefaultButton alapGomb, MsgBoxAnimateStyle animacio)
        {
            // Indexed by the MsgBoxIcon value, so this array must keep the enum's order. Buttons
            // and results are matched by member name instead, and a result name missing from
            // MsgBoxDialogResult, such as Abort, comes back as None.
            var ikonok = new[] { MessageBoxIcon.None, MessageBoxIcon.Information, MessageBoxIcon.Question, MessageBoxIcon.Warning, MessageBoxIcon.Error };
            var eredmeny = MessageBox.Show(text, caption, (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), gombok.ToString()), ikonok[(int)ikon], alapGomb);
            return Enum.TryParse(eredmeny.ToString(), out MsgBoxDialogResult r) ? r : MsgBoxDialogResult.None;
        }

        public static MsgBoxDialogResult Kerdes(string text, string caption, MessageBoxDefaultButton alapGomb)
        {
            return Show(text, caption, MsgButtons.YesNo, MsgBoxIcon.Question, alapGomb, MsgBoxAnimateStyle.None);
        }

        public static MsgBoxDialogResult Hiba(string text, string caption)
        {
            return Show(text, caption, MsgButtons.OK, MsgBoxIcon.Error, MessageBoxDefaultButton.Button1, MsgBoxAnimateStyle.None);
        }
    }
}
