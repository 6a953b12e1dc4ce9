/*
 * Drives the real MainForm through TestForm, which shows the window, sends drops through
 * OnDragEnter and OnDragDrop, and raises column clicks by reflection. Each test drops fixtures
 * from the photos folder and checks the file list, the result list, the status label or a dialog.
 * Test parallelization is turned off for the assembly, so these tests, with their forms and
 * timers, run one at a time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhotosAnalyzer.Tests
{
    /// <summary>
    /// Program が作るのと同じ MainForm に、ドロップとヘッダークリックを起こすためのサブクラス
    /// </summary>
    public class TestForm : MainForm
    {
        /// <summary>
        /// The assertions expect the JPEGs a.jpg to d.jpg here; note.txt is dropped as a non-JPEG.
        /// </summary>
        public static readonly string Photos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "photos");

        /// <summary>
        /// ListView は表示されてハンドルを持つときだけ並び替えるので、Application.Run と同じく表示する
        /// </summary>
        public TestForm()
        {
            Show();
        }

        /// <summary>
        /// 名前を省くとフォルダ photos そのものをドロップする
        /// </summary>
        public void Drop(params string[] names)
        {
            // Path.Combine with an empty name returns Photos itself, so the folder is dropped.
            if (names.Length == 0) { names = new[] { "" }; }
            var paths = names.Select(x => Path.Combine(Photos, x)).ToArray();
            var data = new DataObject(DataFormats.FileDrop, paths);
            // Effect starts as None, so the next assertion passes only if the form's DragEnter
            // handling set it to All.
            var args = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            OnDragEnter(args);
            Assert.Equal(DragDropEffects.All, args.Effect);
            OnDragDrop(args);
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches nested containers too; Single throws if the name is missing or repeated, so
            // a renamed control fails the test at once.
            return (T)Controls.Find(name, true).Single();
        }

        public ListView Files { get { return Find<ListView>("listViewFiles"); } }
        public ListView Result { get { return Find<ListView>("listViewResult"); } }
        public string Status { get { return Find<Label>("labelStatus").Text; } }

        public static void ClickHeader(ListView list, int column)
        {
            // OnColumnClick is protected on ListView, and TestForm does not derive from ListView,
            // so reflection raises ColumnClick as a real header click would.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new ColumnClickEventArgs(column) });
        }

        public static string[] Column(ListView list, int column)
        {
            // EXIF text values are NUL-terminated, so trailing NULs are trimmed before the shown
            // texts are compared with plain literals.
            return list.Items.Cast<ListViewItem>().Select(x => x.SubItems[column].Text.TrimEnd('\0')).ToArray();
        }

        public ToolStripMenuItem MenuItem(int menu, int item)
        {
            // Picks a top-level menu, then one of its drop-down items: (0, 2) is the exit item
            // used below. A separator at that index would fail the cast.
            return (ToolStripMenuItem)((ToolStripMenuItem)MainMenuStrip.Items[menu]).DropDownItems[item];
        }
    }

    public class MainFormTests
    {
        [Fact]
        public void StartShowsTheMainWindow()
        {
            using (var form = new TestForm())
            {
                // Checks the initial title, the menus, the eight file columns, the default subject
                // and the idle status.
                Assert.Equal("Photos Analyzer ver.1.2.0", form.Text);
                Assert.Equal(new[] { "ファイル(&F)", "ヘルプ(&H)" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(x => x.Text));
                Assert.Equal(new[] { "ファイル名", "カメラ", "レンズ", "焦点距離", "絞り値", "ｼｬｯﾀｰｽﾋﾟｰﾄﾞ", "ISO", "撮影モード" },
                    form.Files.Columns.Cast<ColumnHeader>().Select(x => x.Text));
                Assert.Equal("焦点距離", form.Find<ComboBox>("comboBoxSubject").Text);
                Assert.Equal("焦点距離", form.Result.Columns[0].Text);
                Assert.StartsWith("1 このウィンドウに", form.Find<Label>("labelHowTo").Text);
                Assert.Equal("待機中", form.Status);
            }
        }

        [Fact]
        public void DropListsEachJpegOnce()
        {
            using (var form = new TestForm())
            {
                // The folder drop is expected to list four JPEGs.
                form.Drop();
                Assert.Equal("ファイル数:4", form.Status);
                var rows = form.Files.Items.Cast<ListViewItem>()
                    .ToDictionary(x => x.Text, x => x.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(8).Select(s => s.Text.TrimEnd('\0')).ToArray());
                Assert.Equal(new[] { "a.jpg", "CamA", "LensX", "35mm", "F2.8", "1/250sec", "100", "Aperture-priority AE" }, rows["a.jpg"]);
                // d.jpg の焦点距離・F値・シャッタースピードは 0/0
                Assert.Equal(new[] { "d.jpg", "No Data", "No Data", "No Data", "No Data", "No Data", "No Data", "No Data" }, rows["d.jpg"]);
                Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg", "d.jpg" }, rows.Keys.OrderBy(x => x));

                // Files already listed and the non-JPEG note.txt add nothing, so the count stays
                // at four.
                form.Drop("a.jpg", "b.jpg", "note.txt");
                Assert.Equal(4, form.Files.Items.Count);
                Assert.Equal("ファイル数:4", form.Status);

                // 読込中のドロップと初期化は受け付けない
                bool allowDrop = true;
                // A WinForms timer ticks only while this thread pumps messages. The assertions
                // expect that to happen while c.jpg is loading, where the handler records
                // AllowDrop and clicks reset mid-load.
                var timer = new Timer { Interval = 1 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    allowDrop = form.AllowDrop;
                    form.Find<Button>("buttonInitial").PerformClick();
                };
                timer.Start();
                // Sleeping past the 1 ms interval makes the tick due before the drop starts.
                System.Threading.Thread.Sleep(20);
                form.Drop("c.jpg");
                // Drops were refused mid-load and are allowed again afterwards.
                Assert.False(allowDrop);
                Assert.True(form.AllowDrop);
                // c.jpg was already listed, so an unchanged count of four shows that the mid-load
                // reset was ignored.
                Assert.Equal(4, form.Files.Items.Count);
                Assert.Equal("ファイル数:4", form.Status);
            }
        }

        [Fact]
        public void ChoosingAnItemTalliesIt()
        {
            using (var form = new TestForm())
            {
                form.Drop("a.jpg", "b.jpg", "c.jpg");
                // Index 0 selects the camera tally. a.jpg and b.jpg are CamA and c.jpg is CamB, so
                // the shares are 2/3 = 66.67% and 1/3 = 33.33%, with the largest listed first.
                form.Find<ComboBox>("comboBoxSubject").SelectedIndex = 0;
                Assert.Equal("カメラ", form.Result.Columns[0].Text);
                Assert.Equal(new[] { "CamA", "CamB" }, TestForm.Column(form.Result, 0));
                Assert.Equal(new[] { "2", "1" }, TestForm.Column(form.Result, 1));
                Assert.Equal(new[] { "66.67%", "33.33%" }, TestForm.Column(form.Result, 2).Select(x => x.Replace(" ", "")));
            }
        }

        [Fact]
        public void FileListHeaderClickSortsAndReverses()
        {
            using (var form = new TestForm())
            {
                form.Drop("c.jpg", "a.jpg", "b.jpg");
                // Column 3 is focal length: the first click expects the largest first, and a
                // second click on it the reverse.
                TestForm.ClickHeader(form.Files, 3);
                Assert.Equal(new[] { "50mm", "35mm", "18.5mm" }, TestForm.Column(form.Files, 3));
                TestForm.ClickHeader(form.Files, 3);
                Assert.Equal(new[] { "18.5mm", "35mm", "50mm" }, TestForm.Column(form.Files, 3));
                // Column 5 is shutter speed, expected in the order 30, 2.5, then 1/250 of a
                // second.
                TestForm.ClickHeader(form.Files, 5);
                Assert.Equal(new[] { "30sec", "2.5sec", "1/250sec" }, TestForm.Column(form.Files, 5));
                TestForm.ClickHeader(form.Files, 0);
                Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, TestForm.Column(form.Files, 0));
            }
        }

        [Fact]
        public void ResultListHeaderClickSortsByNumber()
        {
            using (var form = new TestForm())
            {
                form.Drop();
                // Over all four files the camera tally is CamA 2, CamB 1, and No Data 1 from
                // d.jpg.
                form.Find<ComboBox>("comboBoxSubject").SelectedIndex = 0;
                Assert.Equal(new[] { "2", "1", "1" }, TestForm.Column(form.Result, 1));
                TestForm.ClickHeader(form.Result, 1);
                Assert.Equal(new[] { "1", "1", "2" }, TestForm.Column(form.Result, 1));
                // The percent column then expects the largest share first: 2 of 4 files is 50.00%.
                TestForm.ClickHeader(form.Result, 2);
                Assert.Equal("50.00%", TestForm.Column(form.Result, 2)[0].Replace(" ", ""));
            }
        }

        [Fact]
        public void SelectingARowPreviewsThePhoto()
        {
            using (var form = new TestForm())
            {
                form.Drop("a.jpg", "c.jpg");
                form.Files.Items.Cast<ListViewItem>().Single(x => x.Text == "a.jpg").Selected = true;
                var image = (Bitmap)form.Find<PictureBox>("pictureBoxPreview").Image;
                Color centre = image.GetPixel(image.Width / 2, image.Height / 2);
                // The fixture's centre should be strongly red; if it is not, the colour becomes
                // the failure message.
                Assert.True(centre.R > 200 && centre.G < 60 && centre.B < 60, centre.ToString());
                // A transparent pixel near the top shows that the photo does not fill the
                // preview's full height.
                Assert.Equal(0, image.GetPixel(image.Width / 2, 5).A);
            }
        }

        [Fact]
        public void ResetEmptiesTheListsAndStartsAfresh()
        {
            using (var form = new TestForm())
            {
                form.Drop();
                form.Find<Button>("buttonInitial").PerformClick();
                Assert.Empty(form.Files.Items);
                Assert.Empty(form.Result.Items);
                Assert.Equal("待機中", form.Status);
                // After reset a drop counts from zero, so the status reports one file.
                form.Drop("b.jpg");
                Assert.Equal(new[] { "b.jpg" }, TestForm.Column(form.Files, 0));
                Assert.Equal("ファイル数:1", form.Status);
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            // No using block: the exit item is expected to dispose the form, and the assertion
            // checks that.
            var form = new TestForm();
            form.MenuItem(0, 2).PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AboutShowsNameCopyrightAndSite()
        {
            using (var form = new TestForm())
            {
                string[] texts = null;
                // The assertions expect the About item to show the dialog modally, so the menu
                // click blocks until the dialog closes. This timer ticks inside that modal loop to
                // read the labels and press OK.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var about = Application.OpenForms.OfType<MessageBoxAboutMe>().FirstOrDefault();
                    // A tick may come before the dialog is shown; returning keeps the timer
                    // polling.
                    if (about == null || !about.Visible) { return; }
                    timer.Stop();
                    texts = about.Controls.OfType<Label>().Select(x => x.Text).ToArray();
                    about.Controls.OfType<Button>().Single().PerformClick();
                };
                timer.Start();
                form.MenuItem(1, 1).PerformClick();
                Assert.Contains(MainForm.APPLICATION_NAME, texts);
                Assert.Contains(MainForm.COPY_RIGHT, texts);
                Assert.Contains(MainForm.MY_URL, texts);
            }
        }
    }
}
