using System.Windows.Forms;

namespace PhotosAnalyzer
{
    /// <summary>
    /// 読込中の進捗を表示するダイアログ
    /// </summary>
    public partial class MessageBoxProgress : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="count">読み込むファイル数</param>
        public MessageBoxProgress(int count)
        {
            InitializeComponent();
            progressBar.Maximum = count;
        }

        /// <summary>
        /// 1ファイル分進める
        /// </summary>
        public void Run()
        {
            progressBar.Increment(1);
        }
    }
}
