using System.Windows.Forms;

namespace PhotosAnalyzer
{
    /// <summary>
    /// バージョン情報ダイアログ
    /// </summary>
    public partial class MessageBoxAboutMe : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MessageBoxAboutMe()
        {
            // Set after InitializeComponent, which creates the labels; texts come from MainForm
            // constants.
            InitializeComponent();

            labelName.Text = MainForm.APPLICATION_NAME;
            labelCopyRight.Text = MainForm.COPY_RIGHT;
            labelUrl.Text = MainForm.MY_URL;
        }
    }
}
