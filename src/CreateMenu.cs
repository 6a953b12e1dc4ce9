/*
 * Builds the form's menu bar and wires each item to a handler that acts on the form given to the
 * constructor. Create makes a MenuStrip with a File menu (Open, a separator and Exit) and a Help
 * menu (help and version information). It then adds the strip to the form's Controls and sets it
 * as the form's MainMenuStrip. The handlers close that form, show a modal dialog owned by it, or
 * pass the help address to Process.Start.
 */
using System;
using System.Windows.Forms;

namespace PhotosAnalyzer
{
    public class CreateMenu
    {
        /// <summary>
        /// Form that receives the menu and that the Exit and version-information handlers act on;
        /// it is set once by the constructor.
        /// </summary>
        private Form form;

        public CreateMenu(Form form)
        {
            this.form = form;
        }

        /// <summary>
        /// メニュー作成
        /// </summary>
        public void Create()
        {
            // メインメニューにするMenuStripです
            MenuStrip mainMenu = new MenuStrip();

            // 親メニューを作る
            ToolStripMenuItem fileMenu = new ToolStripMenuItem();
            fileMenu.Text = "ファイル(&F)";
            mainMenu.Items.Add(fileMenu);

            // 親メニューの子メニューを作る
            ToolStripMenuItem openMenu = new ToolStripMenuItem();
            openMenu.Text = "開く(&O)...";
            openMenu.Click += new EventHandler(menuItemOpen_Click);
            openMenu.Enabled = false;
            fileMenu.DropDownItems.Add(openMenu);

            ToolStripSeparator sep = new ToolStripSeparator();
            fileMenu.DropDownItems.Add(sep);

            ToolStripMenuItem exitMenu = new ToolStripMenuItem();
            exitMenu.Text = "終了(&X)";
            exitMenu.Click += new EventHandler(menuItemExit_Click);
            fileMenu.DropDownItems.Add(exitMenu);

            // 親メニューを作る
            ToolStripMenuItem helpMenu = new ToolStripMenuItem();
            helpMenu.Text = "ヘルプ(&H)";
            mainMenu.Items.Add(helpMenu);

            // 親メニューの子メニューを作る
            ToolStripMenuItem helpViewMenu = new ToolStripMenuItem();
            helpViewMenu.Text = "ヘルプの表示(&V)";
            helpViewMenu.Click += new EventHandler(menuItemHelpView_Click);
            helpMenu.DropDownItems.Add(helpViewMenu);

            ToolStripMenuItem aboutThisMenu = new ToolStripMenuItem();
            aboutThisMenu.Text = "バージョン情報(&A)";
            aboutThisMenu.Click += new EventHandler(menuItemAboutThis_Click);
            helpMenu.DropDownItems.Add(aboutThisMenu);


            // menuをフォームに設定する
            form.Controls.Add(mainMenu);
            // The strip must be in the form's Controls to be shown at all; MainMenuStrip
            // additionally marks it as the form's main menu.
            form.MainMenuStrip = mainMenu;

        }

        /// <summary>
        /// バージョン情報表示
        /// </summary>
        private void menuItemAboutThis_Click(Object sender, EventArgs e)
        {
            MessageBoxAboutMe boxAbout = new MessageBoxAboutMe();
            // ShowDialog blocks until the dialog closes and makes the form its owner; a form shown
            // with ShowDialog is not disposed when it closes, hence the explicit Dispose
            // afterwards.
            boxAbout.ShowDialog(form);
            boxAbout.Dispose();
        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        private void menuItemHelpView_Click(Object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(MainForm.HELP_URL);
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void menuItemExit_Click(Object sender, EventArgs e)
        {
            form.Close();
        }

        /// <summary>
        /// 開く
        /// </summary>
        private void menuItemOpen_Click(Object sender, EventArgs e)
        {
        }

    }
}
