/*
 * Appends lines to a wrapped TextBox as a running log, emptying the box first when a new line
 * would push it past its MaxLength, and rethrows any failure as an AdvanceException carrying the
 * original exception's text.
 */
using System;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    public class LogList
    {
        private TextBox _txt;

        public LogList(TextBox txt)
        {
            _txt = txt;
        }
        public void Add(string msg)
        {
            try
            {
                msg = msg + Environment.NewLine;
                // Once the box is disposed, Add silently does nothing.
                if (!_txt.IsDisposed)
                {
                    // With MaxLength 100, 95 existing characters and a 10-character line (newline
                    // included), 105 exceeds 100, so all earlier text is discarded.
                    if ((_txt.Text.Length + msg.Length) > _txt.MaxLength)
                    {
                        _txt.Text = string.Empty;
                    }
                    _txt.SelectionStart = _txt.Text.Length;
                    _txt.AppendText(msg);
                }
            }
            catch (Exception ex)
            {
                throw new AdvanceException(Convert.ToString(ex));
            }
        }


        public void Clear()
        {
            try
            {
                _txt.Clear();
            }

            catch (Exception ex)
            {

                throw new AdvanceException(Convert.ToString(ex));
            }
        }
    }
}
