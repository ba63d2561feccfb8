using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Greys the header lines that a reply or forward carries over from earlier messages, so the
    /// new text stands out: separator lines such as "-----Original Message-----", the header fields
    /// From:, Sent:, Date:, To:, Cc: and Subject:, and quoted lines starting with "&gt;".
    /// </summary>
    public static class ReplyHeadersHighliter
    {
        private static readonly Regex HeaderLine = new Regex(
            @"^[ \t]*(-{3,}.*-{3,}|(From|Sent|Date|To|Cc|Subject):.*|>.*)[ \t]*$",
            RegexOptions.Multiline | RegexOptions.IgnoreCase);

        private static readonly Color HeaderColor = Color.Gray;

        public static void Highlight(RichTextBox textBox)
        {
            int selectionStart = textBox.SelectionStart;
            int selectionLength = textBox.SelectionLength;

            // Matches are taken from the text the control holds, whose line breaks are single "\n".
            foreach (Match match in HeaderLine.Matches(textBox.Text))
            {
                textBox.Select(match.Index, match.Length);
                textBox.SelectionColor = HeaderColor;
            }

            textBox.Select(selectionStart, selectionLength);
        }
    }
}
