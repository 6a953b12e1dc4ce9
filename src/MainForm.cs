/*
 * Main window that collects dropped JPEG files, reads their shooting data and shows it in two
 * lists. A drop runs through OnDragDrop: files are filtered and merged into the files set, every
 * file in the set is reread into photoData as an Exif object, and both lists are rebuilt from that
 * dictionary. The file list shows one row per photo and previews the selected one. The result list
 * counts how often each value of the chosen subject occurs and its share of all photos. Header
 * clicks install a ListViewItemComparer whose mode depends on the column, and the reset button
 * empties the shared collections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PhotosAnalyzer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 初期化前後
        /// </summary>
        private enum DndStatus
        {
            /// <summary>
            /// The numeric values of these members index STATUS_TEXT, so StandBy picks the first
            /// entry and Complete the third; their order must match that array.
            /// </summary>
            StandBy,
            Reading,
            Complete,
        }

        /// <summary>
        /// タイトルバー
        /// </summary>
        public static string APPLICATION_NAME = "Photos Analyzer ver.1.2.0";

        /// <summary>
        /// コピーライト
        /// </summary>
        public static string COPY_RIGHT = "(c)Sample Works 2015-";

        /// <summary>
        /// 作者のウェブサイト
        /// </summary>
        public static string MY_URL = "http://author.example/photographer.html";

        /// <summary>
        /// ヘルプのURL
        /// </summary>
        public static string HELP_URL = "http://author.example/photographer/photosAnalyzer/help.html";


        /// <summary>
        /// デフォルトのステータスバー表示
        /// </summary>
        private readonly string[] STATUS_TEXT = { "待機中", "読込中:", "ファイル数:" };
        /// <summary>
        /// コンボボックスのアイテム
        /// </summary>
        private readonly string[] COMBO_BOX_ITEMS = { "カメラ", "レンズ", "焦点距離", "絞り値", "ｼｬｯﾀｰｽﾋﾟｰﾄﾞ", "ISO", "撮影モード" };

        /// <summary>
        /// ファイル名格納用セット
        /// </summary>
        private HashSet<string> files;

        /// <summary>
        /// インデックス抽出用リスト
        /// </summary>
        private List<string> fileIndex;

        /// <summary>
        /// ファイル名とExif情報のペアを格納する辞書
        /// </summary>
        private Dictionary<string, Exif> photoData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // The designer controls must exist before any of the setup below touches them.
            InitializeComponent();

            // フォームタイトルの設定
            this.Text = APPLICATION_NAME;

            // D&D許可
            this.AllowDrop = true;

            // メニュー作成
            CreateMenu createMenu = new CreateMenu(this);
            createMenu.Create();

            // ListViewFiles初期化
            listViewFiles.View = View.Details;
            listViewFiles.HeaderStyle = ColumnHeaderStyle.Clickable;
            listViewFiles.ColumnClick += listViewFiles_ColumnClick;
            // The header order must match Exif.GetListViewItem and the column switch in
            // listViewFiles_ColumnClick.
            listViewFiles.Columns.Add("ファイル名", 100);
            listViewFiles.Columns.Add("カメラ", 100);
            listViewFiles.Columns.Add("レンズ", 100);
            listViewFiles.Columns.Add("焦点距離", 80);
            listViewFiles.Columns.Add("絞り値", 50);
            listViewFiles.Columns.Add("ｼｬｯﾀｰｽﾋﾟｰﾄﾞ", 80);
            listViewFiles.Columns.Add("ISO", 50);
            listViewFiles.Columns.Add("撮影モード", 100);
            // With single selection, the selection handler only ever needs SelectedItems[0].
            listViewFiles.MultiSelect = false;
            listViewFiles.SelectedIndexChanged += listViewFiles_SelectedIndexChanged;

            // ListViewResult初期化
            listViewResult.View = View.Details;
            listViewResult.HeaderStyle = ColumnHeaderStyle.Clickable;
            listViewResult.ColumnClick += listViewResult_ColumnClick;
            // The first header is left empty here and is filled with the chosen subject name by
            // the combo-box handler.
            listViewResult.Columns.Add("", 100);
            listViewResult.Columns.Add("数", 100);
            listViewResult.Columns.Add("割合", 100);

            // コンボボックスの設定
            comboBoxSubject.Items.AddRange(COMBO_BOX_ITEMS);
            comboBoxSubject.SelectedIndexChanged += comboBoxSubject_SelectedIndexChanged;
            // Setting the index fires comboBoxSubject_SelectedIndexChanged right away, before
            // photoData is created below; index 2 makes focal length the initial subject.
            comboBoxSubject.SelectedIndex = 2;
            // 使い方ラベルの設定
            labelHowTo.Text = "1 このウィンドウに写真データ（Jpeg）またはフォルダをドラッグアンドドロップしてください。\n\n2 分析対象から選択すれば自動的に結果が表示されます。\n\n3 リストのタイトルをクリックすると並び変えます。\n（クリック毎に昇順・降順が切り替わります）\n\n4 ファイル名をクリックするとプレビューに表示されます。";
            // ステータスバー
            labelStatus.Text = STATUS_TEXT[(int)DndStatus.StandBy];

            // 初期化
            files = new HashSet<string>();
            // files accumulates across drops and is emptied only by the reset button; photoData
            // and fileIndex are rebuilt from it.
            fileIndex = new List<string>();
            photoData = new Dictionary<string, Exif>();
        }

        /// <summary>
        /// 選択されたらPreviewクラスに写真のファイル名を渡す。
        /// </summary>
        private void listViewFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 空なら終了
            if (listViewFiles.SelectedItems.Count == 0) { return; }

            // PictureBoxにプレビュー表示
            ListViewItem item = listViewFiles.SelectedItems[0];
            // Subitem 8 holds the full path appended last by GetListViewItem.
            new Preview(pictureBoxPreview, item.SubItems[8].Text).Draw();
        }

        /// <summary>
        /// コンボボックスの値に合わせて分析対象の項目を変更
        /// </summary>
        private void comboBoxSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The result list's first column is renamed to the chosen subject; for example, index
            // 4 shows the shutter-speed heading.
            listViewResult.Columns[0].Text = COMBO_BOX_ITEMS[comboBoxSubject.SelectedIndex];
            updateListViewResult();
            // Forcing Ascending before the simulated header click makes the toggle in
            // listViewResult_ColumnClick land on Descending, so the counts column (1) is sorted
            // with the most frequent value first.
            listViewResult.Sorting = SortOrder.Ascending;
            listViewResult_ColumnClick(null, new ColumnClickEventArgs(1));
        }

        /// <summary>
        /// ListViewのウィンドウのソートメソッド
        /// </summary>
        private void listViewFiles_ColumnClick(Object sender, ColumnClickEventArgs e)
        {
            // ソートの向き
            this.listViewFiles.Sorting = this.listViewFiles.Sorting == SortOrder.Descending ? SortOrder.Ascending : SortOrder.Descending;

            // 所定の比較モード
            ListViewItemComparer.ComparerMode mode = ListViewItemComparer.ComparerMode.String;
            // Columns 3, 4 and 6 hold numbers with units, column 5 holds shutter-speed fractions,
            // and the rest compare as text.
            switch (e.Column)
            {
                // ファイル名
                case 0:
                    mode = ListViewItemComparer.ComparerMode.String;
                    break;
                // カメラ
                case 1:
                    mode = ListViewItemComparer.ComparerMode.String;
                    break;
                // レンズ
                case 2:
                    mode = ListViewItemComparer.ComparerMode.String;
                    break;
                // 焦点距離
                case 3:
                    mode = ListViewItemComparer.ComparerMode.Numeric;
                    break;
                // F値
                case 4:
                    mode = ListViewItemComparer.ComparerMode.Numeric;
                    break;
                // シャッタースピード
                case 5:
                    mode = ListViewItemComparer.ComparerMode.Fraction;
                    break;
                // ISO
                case 6:
                    mode = ListViewItemComparer.ComparerMode.Numeric;
                    break;
                // 撮影モード
                case 7:
                    mode = ListViewItemComparer.ComparerMode.String;
                    break;
                default:
                    mode = ListViewItemComparer.ComparerMode.String;
                    break;
            }

            // Assigning a new sorter makes the ListView re-sort at once in the direction just
            // toggled; since Sorting starts as None, the first click on any header sorts
            // Descending.
            this.listViewFiles.ListViewItemSorter = new ListViewItemComparer(e.Column, this.listViewFiles.Sorting, mode);
        }

        /// <summary>
        /// ListViewのウィンドウのソートメソッド
        /// </summary>
        private void listViewResult_ColumnClick(Object sender, ColumnClickEventArgs e)
        {
            // ソートの向き
            this.listViewResult.Sorting = this.listViewResult.Sorting == SortOrder.Descending ? SortOrder.Ascending : SortOrder.Descending;

            // 所定の比較モード
            ListViewItemComparer.ComparerMode mode = ListViewItemComparer.ComparerMode.String;
            // Column 0 holds the subject values, so its mode follows the combo box, using the same
            // numbering as Exif.GetDataByIndex; shooting mode (6) falls to the string default.
            if (e.Column == 0)
            {
                switch (comboBoxSubject.SelectedIndex)
                {
                    // カメラ
                    case 0:
                        mode = ListViewItemComparer.ComparerMode.String;
                        break;
                    // レンズ
                    case 1:
                        mode = ListViewItemComparer.ComparerMode.String;
                        break;
                    // 焦点距離
                    case 2:
                        mode = ListViewItemComparer.ComparerMode.Numeric;
                        break;
                    // F値
                    case 3:
                        mode = ListViewItemComparer.ComparerMode.Numeric;
                        break;
                    // シャッタースピード
                    case 4:
                        mode = ListViewItemComparer.ComparerMode.Fraction;
                        break;
                    // ISO
                    case 5:
                        mode = ListViewItemComparer.ComparerMode.Numeric;
                        break;
                    default:
                        mode = ListViewItemComparer.ComparerMode.String;
                        break;
                }
            }
            // 数
            if (e.Column == 1)
            {
                mode = ListViewItemComparer.ComparerMode.Numeric;
            }
            // 割合
            if (e.Column == 2)
            {
                // Rates are formatted as percentages; compareDecimal strips the % sign before
                // parsing.
                mode = ListViewItemComparer.ComparerMode.Numeric;
            }

            this.listViewResult.ListViewItemSorter = new ListViewItemComparer(e.Column, this.listViewResult.Sorting, mode);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            // Only file-drop data gets an effect; anything else keeps the default None, so the
            // drop is refused and OnDragDrop is not raised.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) // ファイルはドラッグできる
            {
                e.Effect = DragDropEffects.All;              // なんでもドロップできる
            }
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            string[] array = e.Data.GetData(DataFormats.FileDrop) as string[];

            // 読込中はDoEventsで次のドロップや初期化が割り込まないようにする
            this.AllowDrop = false;
            buttonInitial.Enabled = false;
            // The finally block re-enables dropping and the reset button even when reading a file
            // throws, for instance on a file that cannot be loaded as an image.
            try
            {
                // フォルダかファイルか
                setFilesFromDnd(array);

                // Exif取得
                setPhotoData();

                // view更新
                updateListViewFiles();
                // Both lists are rebuilt only after setPhotoData has filled photoData for every
                // path in files, since the file list looks up photoData by path.
                updateListViewResult();
            }
            finally
            {
                this.AllowDrop = true;
                buttonInitial.Enabled = true;
            }
        }

        /// <summary>
        /// D&Dしたフォルダ、またはファイル群から対象のファイルだけをセットする
        /// </summary>
        /// <param name="array"></param>
        private void setFilesFromDnd(string[] array)
        {
            // listに変換
            // Only the first entry is tested. If it is a folder, only the folder's top-level files
            // are taken and other dropped items are ignored; otherwise every entry is treated as a
            // file.
            List<string> tmpFiles = Directory.Exists(array[0]) ? new List<string>(Directory.GetFiles(array[0])) : new List<string>(array);

            // Jpeg以外を除外
            tmpFiles.RemoveAll(x => !Utility.IsJpeg(x));

            // filesにセット
            files.UnionWith(tmpFiles);
        }

        /// <summary>
        /// 写真データを含んだExifクラスのオブジェクトをセットする
        /// </summary>
        private void setPhotoData()
        {
            // A modeless progress dialog sized to the file count is shown over the form; Run is
            // called once per file read.
            MessageBoxProgress messageBoxProgress = new MessageBoxProgress(files.Count);
            messageBoxProgress.Show(this);

            // photoData is rebuilt from scratch on every drop, so files from earlier drops are
            // read again; clearing first also keeps Add from throwing on a key already present.
            photoData.Clear();
            foreach (string str in files)
            {
                photoData.Add(str, new Exif(str));
                messageBoxProgress.Run();
                // DoEvents lets the progress dialog repaint between files.
                Application.DoEvents();
            }
            messageBoxProgress.Close();
            messageBoxProgress.Dispose();
        }

        /// <summary>
        /// フォルダ、またはファイル群をリストビューにセットしてコレクションアイテムと結びつける
        /// </summary>
        private void updateListViewFiles()
        {
            // fileIndex is refilled in the same order as rows are added, so before any sorting,
            // row i of the list matches fileIndex[i].
            fileIndex.Clear();
            listViewFiles.Items.Clear();
            // BeginUpdate suspends repainting until the EndUpdate at the end, while rows are added
            // one per file.
            listViewFiles.BeginUpdate();
            foreach (string file in files)
            {
                listViewFiles.Items.Add(photoData[file].GetListViewItem());

                // インデックスを作る
                fileIndex.Add(file);

                Application.DoEvents();
            }

            // 画像数を表示
            labelStatus.Text = STATUS_TEXT[(int)DndStatus.Complete] + files.Count;
            // The status shows the third STATUS_TEXT entry followed by the count; for example, 12
            // photos give the file-count label followed by 12.
            listViewFiles.EndUpdate();
        }

        /// <summary>
        /// 分析できたデータをListViewResultにセットして出力する
        /// </summary>
        private void updateListViewResult()
        {
            // データが無ければ終了
            if (photoData == null)
            {
                // Reached when the constructor's combo-box setup calls this method before
                // photoData is assigned.
                return;
            }

            // カメラメーカー名を格納->分析->集計
            List<string> tmpList = new List<string>();
            // tmpList keeps one value per photo and tmpSet the distinct values, so each set entry
            // becomes one result row.
            HashSet<string> tmpSet = new HashSet<string>();

            foreach (Exif e in photoData.Values)
            {
                // The combo-box index is passed straight through, so subject i shows Exif data
                // item i.
                tmpList.Add(e.GetDataByIndex(comboBoxSubject.SelectedIndex));
                tmpSet.Add(e.GetDataByIndex(comboBoxSubject.SelectedIndex));
            }

            // ListViewResultの更新
            listViewResult.Items.Clear();

            listViewResult.BeginUpdate();
            foreach (string str in tmpSet)
            {
                int counter = Utility.ListDuplicateCounter(tmpList, str);
                // Example: 3 of 8 photos at 50mm gives 0.375, shown as 37.50% by the P2 format.
                // With no photos the set is empty, so this division is never reached with a zero
                // count.
                decimal rate = (decimal)counter / tmpList.Count;
                string[] dt = { str, counter.ToString(), String.Format("{0:P2}", rate) };

                listViewResult.Items.Add(new ListViewItem(dt));
            }
            listViewResult.EndUpdate();
        }

        /// <summary>
        /// 初期化ボタンクリック
        /// </summary>
        private void buttonInitial_Click(object sender, EventArgs e)
        {
            // 分析データの初期化
            files.Clear();
            // Clearing files makes the next drop start from an empty set instead of adding to the
            // previous photos.
            photoData.Clear();

            // ListViewの初期化
            listViewFiles.Items.Clear();
            listViewResult.Items.Clear();
            // The status returns to the first STATUS_TEXT entry, the waiting text.
            labelStatus.Text = STATUS_TEXT[(int)DndStatus.StandBy];
        }
    }
}
