using System.Windows.Forms;
using LORMETO.FaceManager;

namespace PDFConverter
{
    /// <summary>
    /// Modal wait window shown while files are loaded; the loading thread moves its bar through
    /// PrbValue and closes it through DialogResult.
    /// </summary>
    public partial class FrmWait : FormBase
    {
        public FrmWait()
        {
            InitializeComponent();
            labWait.Parent = pic_main;
            prbWait.Parent = pic_main;
            FaceOption.LoadFaceForControl(this);
        }

        /// <summary>
        /// Progress from 0 to 100.
        /// </summary>
        public int PrbValue
        {
            get { return prbWait.Value; }
            set { prbWait.Value = value; }
        }
    }
}
