/*
 * Orders ListView rows by the text of one column, compared as culture-aware strings, as decimals
 * after unit suffixes are stripped, or as shutter-speed values where "1/250" becomes a fraction. A
 * new instance is built for each header click, with the column, direction and mode fixed. Compare
 * computes the ascending result for the mode, then negates it for Descending. Rows whose text
 * cannot be parsed in numeric mode compare as equal.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PhotosAnalyzer
{
    public class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// ソート列
        /// </summary>
        private int Column { get; set; }

        /// <summary>
        /// 昇順降順
        /// </summary>
        private SortOrder Order { get; set; }

        /// <summary>
        /// 比較モード
        /// </summary>
        private ComparerMode Mode { get; set; }

        /// <summary>
        /// 比較モード
        /// </summary>
        public enum ComparerMode
        {
            String,
            Numeric,
            Fraction,
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="column">列番号</param>
        /// <param name="order">昇順(Ascending)、降順(Descending)</param>
        /// <param name="mode">モード(通常比較、コレクション比較時)</param>
        public ListViewItemComparer(int column, SortOrder order, ComparerMode mode)
        {
            this.Column = column;
            this.Order = order;
            this.Mode = mode;
        }

        /// <summary>
        /// 比較
        /// </summary>
        public int Compare(object x, object y)
        {
            // Starting at zero means an unknown mode leaves the pair equal.
            int compareValue = 0;
            switch (Mode)
            {
                // 文字比較
                case ComparerMode.String:
                    compareValue = compareString(x, y);
                    break;
                // 小数比較
                case ComparerMode.Numeric:
                    compareValue = compareDecimal(x, y);
                    break;
                // ｼｬｯﾀｰｽﾋﾟｰﾄﾞ比較
                case ComparerMode.Fraction:
                    compareValue = compareShutterSpeed(x, y);
                    break;
                default:
                    compareValue = 0;
                    break;
            }

            switch (Order)
            {
                // 降順
                case SortOrder.Descending:
                    compareValue = -compareValue;
                    break;
                // 昇順
                case SortOrder.Ascending:
                    break;
                // SortOrder.None makes every pair compare as equal.
                default:
                    compareValue = 0;
                    break;
            }
            return compareValue;
        }

        /// <summary>
        /// 文字列比較
        /// </summary>
        private int compareString(object x, object y)
        {
            ListViewItem a = (ListViewItem)x;
            ListViewItem b = (ListViewItem)y;
            // Uses the current culture's string ordering on the subitem text of the chosen column.
            return string.Compare(a.SubItems[this.Column].Text, b.SubItems[this.Column].Text);
        }

        /// <summary>
        /// 小数比較
        /// </summary>
        private int compareDecimal(object x, object y)
        {
            ListViewItem a = (ListViewItem)x;
            ListViewItem b = (ListViewItem)y;

            string xx = a.SubItems[Column].Text;
            string yy = b.SubItems[Column].Text;

            // 余計な単位を消す
            xx = xx.Replace("mm", "");
            // Stripping units turns "18.5mm" into 18.5, "F2.8" into 2.8 and a rate such as
            // "37.50%" into 37.50; "No Data" stays unparseable.
            yy = yy.Replace("mm", "");
            xx = xx.Replace("F", "");
            yy = yy.Replace("F", "");
            xx = xx.Replace("%", "");
            yy = yy.Replace("%", "");

            // 数値化
            decimal xxx;
            decimal yyy;

            if (!decimal.TryParse(xx, out xxx))
            {
                // An unparseable side makes the pair equal whatever the other value is, so a "No
                // Data" row ties with every number.
                return 0;
            }

            if (!decimal.TryParse(yy, out yyy))
            {
                return 0;
            }

            // 大小関係を返す
            if (yyy < xxx)
            {
                return 1;
            }
            if (xxx < yyy)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same result convention as compareDecimal: 1 when x is larger, -1 when it is smaller, 0
        /// otherwise.
        /// </summary>
        private int compareShutterSpeed(object x, object y)
        {
            ListViewItem a = (ListViewItem)x;
            ListViewItem b = (ListViewItem)y;

            string xx = a.SubItems[Column].Text;
            string yy = b.SubItems[Column].Text;

            // 余計な単位を消す(除算のスラッシュは消してはいけないよ！)
            xx = xx.Replace("sec", "");
            yy = yy.Replace("sec", "");

            // Both texts become plain seconds, so "1/250" (0.004) sorts below "2.5" (2.5), and
            // ascending order runs from the shortest to the longest exposure.
            decimal xxx = shutterSpeedToDecimal(xx);
            decimal yyy = shutterSpeedToDecimal(yy);

            // 大小関係を返す
            if (yyy < xxx)
            {
                return 1;
            }
            if (xxx < yyy)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// ShutterSpeedを値化
        /// </summary>
        private decimal shutterSpeedToDecimal(string str)
        {
            // "sec"を消す
            str = str.Replace("sec", "");

            // 除算スラッシュがなければそのまま数値化
            decimal data;

            if (!(str.Contains("/")))
            {
                // TryParse leaves data at zero on failure, so "No Data" counts as 0 seconds and
                // sorts below any positive time.
                decimal.TryParse(str, out data);
                return data;
            }

            // 除算スラッシュで分割して除算
            string[] arr = str.Split('/');

            // For "1/250" the parts are 1 and 250, giving 0.004; only the first two parts are
            // used.
            decimal arg1;
            decimal.TryParse(arr[0], out arg1);

            decimal arg2;
            decimal.TryParse(arr[1], out arg2);

            return (arg1 / arg2);
        }

    }
}
