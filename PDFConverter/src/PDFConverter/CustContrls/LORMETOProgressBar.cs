/*
 * A progress bar whose position can be set by sending its window the message WM_USER + 1100 with
 * the new value in LParam.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace PDFConverter.CustContrls
{
    class LORMETOProgressBar : ProgressBar
    {
        private const int WM_USER = 1024;

        #region 消息实现

        protected override void WndProc(ref Message m)
        {

            if(m.Msg==WM_USER + 1100)
            {
                int Pos = m.LParam.ToInt32();
                // Values of 0 or above 100 are dropped and the old Value stays.
                if(Pos<=100 && Pos>0)
                    Value = Pos;
            }
            else
                base.WndProc(ref m);

        }
        #endregion
    }
    
}
