namespace PDFConverter
{
    /// <summary>
    /// Shows a ShowMessage window modally.
    /// </summary>
    public static class MsgBox
    {
        /// <summary>
        /// Returns true when the user answered with Yes, Confirm, OK or Continue.
        /// </summary>
        public static bool Show(string title, string text, ShowMessage.MsgBtn button, ShowMessage.MsgPicBox picture)
        {
            using (ShowMessage message = new ShowMessage())
            {
                message.MessageTitle = title;
                message.MessageBody = text;
                message.MessageButton = button;
                message.MessagePicBox = picture;
                message.ShowDialog();
                return message.isYES;
            }
        }
    }
}
