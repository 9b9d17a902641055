using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// Rich text box that appends addresses as clickable links (LinkClicked).
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        public RichTextBoxEx()
        {
            DetectUrls = true;
        }

        public void InsertLink(string text)
        {
            AppendText(text);
        }
    }
}
