using System.Windows.Forms;

namespace PDFConverter.CustContrls
{
    /// <summary>
    /// Fills the list header to the right of the last column; LORMETOListView places and colours it.
    /// </summary>
    public class LORMETOListViewPan : Panel
    {
        public LORMETOListViewPan()
        {
            this.DoubleBuffered = true;
        }
    }
}
