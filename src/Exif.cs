/*
 * Reads every property item of one image file into a dictionary keyed by tag id when constructed,
 * then turns selected tags into display strings on demand. Each getter looks up a fixed tag and
 * decodes its bytes as ASCII text, a pair of 32-bit numerator and denominator, or a 16-bit value.
 * It falls back to the "No Data" text when the tag is absent or a denominator is zero.
 * GetDataByIndex exposes seven of these strings in the index order of the analysis combo box, and
 * GetListViewItem lays out a file-list row with the full path last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PhotosAnalyzer
{
    /// <summary>
    /// 撮影データクラス
    /// </summary>
    public class Exif
    {
        /// <summary>
        /// データがない場合はこのメッセージを取る
        /// </summary>
        private const string NO_DATA_TEXT = "No Data";


        /// <summary>
        /// 撮影データ格納用バイナリ配列
        /// </summary>
        private Dictionary<int, byte[]> exifDictionary;

        /// <summary>
        /// フォルダとファイル名
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName { get { return System.IO.Path.GetFileName(Path); } }

        /// <summary>
        /// カメラの機種
        /// </summary>
        public string CameraModel
        {
            get
            {
                const int PropertyTag_Model = 0x0110;
                // Text tags are decoded byte for byte as ASCII from the stored value.
                if (exifDictionary.ContainsKey(PropertyTag_Model))
                {
                    return Encoding.ASCII.GetString(exifDictionary[PropertyTag_Model]);
                }
                return NO_DATA_TEXT;
            }
        }

        /// <summary>
        /// レンズの機種
        /// </summary>
        public string LensModel
        {
            get
            {
                const int PropertyTag_LensModel = 0xA434;
                if (exifDictionary.ContainsKey(PropertyTag_LensModel))
                {
                    return Encoding.ASCII.GetString(exifDictionary[PropertyTag_LensModel]);
                }
                return NO_DATA_TEXT;

            }
        }

        /// <summary>
        /// 焦点距離
        /// </summary>
        public string FocalLength
        {
            get
            {
                const int PropertyTag_FocalLength = 0x920A;
                if (exifDictionary.ContainsKey(PropertyTag_FocalLength))
                {
                    // Numerator is read at byte offset 0 and denominator at offset 4, both as
                    // UInt32.
                    long dividend = BitConverter.ToUInt32(exifDictionary[PropertyTag_FocalLength], 0);
                    long divisor = BitConverter.ToUInt32(exifDictionary[PropertyTag_FocalLength], 4);
                    // A zero denominator, such as 0/0 from a lens that reports nothing, means no data.
                    if (divisor == 0)
                    {
                        return NO_DATA_TEXT;
                    }
                    // Whole values skip the decimal: 35/1 gives "35mm", 185/10 gives "18.5mm".
                    if (divisor != 1)
                    {
                        return ((decimal)dividend / divisor).ToString("F1") + "mm";
                    }
                    else
                    {
                        return dividend.ToString() + "mm";
                    }
                }
                return NO_DATA_TEXT;
            }
        }


        /// <summary>
        /// F値
        /// </summary>
        public string FNumber
        {
            get
            {
                const int PropertyTag_FNumber = 0x829D;
                if (exifDictionary.ContainsKey(PropertyTag_FNumber))
                {
                    // Example: a stored 28 and 10 give 2.8 and the text "F2.8"; 4/1 gives "F4.0",
                    // because the one-decimal format is always applied here, unlike in
                    // FocalLength.
                    long dividend = BitConverter.ToUInt32(exifDictionary[PropertyTag_FNumber], 0);
                    long divisor = BitConverter.ToUInt32(exifDictionary[PropertyTag_FNumber], 4);
                    if (divisor == 0)
                    {
                        return NO_DATA_TEXT;
                    }
                    return "F" + ((decimal)dividend / divisor).ToString("F1");
                }
                return NO_DATA_TEXT;
            }
        }

        /// <summary>
        /// シャッタースピード
        /// </summary>
        public string ShutterSpeed
        {
            get
            {
                const int PropertyTag_ExposureTime = 0x829A;
                if (exifDictionary.ContainsKey(PropertyTag_ExposureTime))
                {
                    long dividend = BitConverter.ToUInt32(exifDictionary[PropertyTag_ExposureTime], 0);
                    long divisor = BitConverter.ToUInt32(exifDictionary[PropertyTag_ExposureTime], 4);
                    // The zero denominator is checked before either division below.
                    if (divisor == 0)
                    {
                        return NO_DATA_TEXT;
                    }
                    // Exposures longer than one second, where the numerator exceeds the
                    // denominator, print as seconds: 25/10 gives "2.5sec" and 30/1 gives "30sec",
                    // with one decimal only below 10.
                    if (divisor < dividend)
                    {
                        decimal tmp = (decimal)dividend / divisor;
                        if (tmp < 10)
                        {
                            return String.Format("{0:F1}sec", tmp);
                        }
                        return String.Format("{0:F0}sec", tmp);
                    }
                    else
                    {
                        // Otherwise the time is shown as a reciprocal rounded to a whole number:
                        // 1/250 gives "1/250sec", 10/30 gives "1/3sec" and 1/1 gives "1/1sec".
                        return String.Format("1/{0:F0}sec", (decimal)divisor / dividend);
                    }
                }
                return NO_DATA_TEXT;
            }
        }

        /// <summary>
        /// ISO係数
        /// </summary>
        public string Iso
        {
            get
            {
                const int PropertyTag_Iso = 0x8827;
                if (exifDictionary.ContainsKey(PropertyTag_Iso))
                {
                    // Only the first two bytes are read, as an unsigned 16-bit value, so a stored
                    // 400 prints as "400".
                    return BitConverter.ToUInt16(exifDictionary[PropertyTag_Iso], 0).ToString();
                }
                return NO_DATA_TEXT;
            }
        }

        /// <summary>
        /// 撮影モード(測光方式)
        /// </summary>
        public string MeteringMode
        {
            get
            {
                const int PropertyTag_MeteringMode = 0x9207;
                if (exifDictionary.ContainsKey(PropertyTag_MeteringMode))
                {
                    short exifdata = BitConverter.ToInt16(exifDictionary[PropertyTag_MeteringMode], 0);
                    // Values outside 0 to 6 keep the "Other" default.
                    string data = "Other";
                    switch (exifdata)
                    {
                        case 0: data = "Unknown"; break;
                        case 1: data = "Average"; break;
                        case 2: data = "Center-weighted average"; break;
                        case 3: data = "Spot"; break;
                        case 4: data = "Multi-spot"; break;
                        case 5: data = "Multi-segment"; break;
                        case 6: data = "Partial"; break;
                    }
                    return data;
                }
                return NO_DATA_TEXT;
            }
        }

        /// <summary>
        /// 撮影モード(露出プログラム)
        /// </summary>
        public string ExposureProgram
        {
            get
            {
                const int PropertyTag_ExposureProgram = 0x8822; // 露出プログラム
                if (exifDictionary.ContainsKey(PropertyTag_ExposureProgram))
                {
                    short exifdata = BitConverter.ToInt16(exifDictionary[PropertyTag_ExposureProgram], 0);
                    // Values outside 0 to 9 keep the "Unknown" default, which differs from the
                    // "Not Defined" text used for 0.
                    string data = "Unknown";
                    switch (exifdata)
                    {
                        case 0: data = "Not Defined"; break;
                        case 1: data = "Manual"; break;
                        case 2: data = "Program AE"; break;
                        case 3: data = "Aperture-priority AE"; break;
                        case 4: data = "Shutter speed priority AE"; break;
                        case 5: data = "Creative (Slow speed)"; break;
                        case 6: data = "Action (High speed)"; break;
                        case 7: data = "Portrait"; break;
                        case 8: data = "Landscape"; break;
                        case 9: data = "Bulb"; break;
                    }
                    return data;
                }
                return NO_DATA_TEXT;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">フルパスとファイル名</param>
        public Exif(string path)
        {
            Path = path;

            // Loading the file as a Bitmap gives access to its PropertyItems; a file that cannot
            // be loaded as an image makes this constructor throw, and the exception reaches the
            // caller.
            Bitmap bmp = new Bitmap(Path);
            exifDictionary = new Dictionary<int, byte[]>();

            foreach (PropertyItem property in bmp.PropertyItems)
            {
                // Indexer assignment rather than Add means a repeated tag id keeps the last value
                // instead of throwing.
                exifDictionary[property.Id] = property.Value;
            }
            // Disposing right after copying the values releases the image and its file; the
            // getters use only the copied byte arrays.
            bmp.Dispose();
        }

        /// <summary>
        /// 撮影データ取得(ListViewにセットする順)
        /// </summary>
        /// <param name="index">ListViewitemのsubindex</param>
        public string GetDataByIndex(int index)
        {
            // Indexes 0 to 6 follow the order of the analysis combo box items in MainForm; any
            // other index, such as -1 when nothing is selected, yields "No Data".
            switch (index)
            {
                case 0: return CameraModel;
                case 1: return LensModel;
                case 2: return FocalLength;
                case 3: return FNumber;
                case 4: return ShutterSpeed;
                case 5: return Iso;
                case 6: return ExposureProgram;
            }
            return NO_DATA_TEXT;
        }

        public ListViewItem GetListViewItem()
        {
            // Nine strings: the file name and seven data values line up with the file list's eight
            // headers, and Path is appended as subitem 8, which is where the selection handler
            // reads the preview path.
            string[] dt = { FileName, CameraModel, LensModel, FocalLength, FNumber, ShutterSpeed, Iso, ExposureProgram, Path };
            return new ListViewItem(dt);
        }
    }
}
