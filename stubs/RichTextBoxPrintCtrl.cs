// Stands in for RichTextBoxPrintCtrl (the MSDN sample "Print_Preview_MSDN": a RichTextBox that
// prints a range of its text through EM_FORMATRANGE, which does not exist under Mono). Only the
// member frmMain calls, Print, measuring and drawing the plain text with GDI+.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Print_Preview_MSDN.RichTextBoxPrintCtrl
{
    public class RichTextBoxPrintCtrl : RichTextBox
    {
        /// <summary>
        /// Draws the text from charFrom up to charTo within the page's margins, as many whole lines
        /// as fit (long lines wrap at the margin), and returns the first character not printed.
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            if (charFrom >= charTo)
            {
                return charTo;
            }
            string text = Text.Substring(charFrom, charTo - charFrom);
            RectangleF area = e.MarginBounds;
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            using (Brush brush = new SolidBrush(ForeColor))
            {
                format.FormatFlags |= StringFormatFlags.LineLimit;
                format.Trimming = StringTrimming.Word;
                int fitted, lines;
                e.Graphics.MeasureString(text, Font, area.Size, format, out fitted, out lines);
                e.Graphics.DrawString(text.Substring(0, fitted), Font, brush, area, format);
                return charFrom + fitted;
            }
        }
    }
}
