// Office Excel の相互運用アセンブリ (Microsoft.Office.Interop.Excel) の代わりの部品 (stand-in)。
// Excel は起動せず、メモリ上のブックで処理する。Visible = true で表示されるブック (ファイルを持たない
// 新しいブック) は、人が開ける SpreadsheetML 2003 XML のファイルとして ShownFolder に書き出す。
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Excel アプリケーション
    /// </summary>
    public class Application
    {
        #region 設定

        /// <summary>
        /// 表示したブックを書き出すフォルダ (既定: exe のフォルダの隣の Excel フォルダ)
        /// </summary>
        public static string ShownFolder =
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Excel"));

        #endregion

        #region メンバー変数

        private bool _visible = false;
        private readonly Workbooks _workbooks;

        /// <summary>
        /// クリップボード (Range.Copy で写したセル)
        /// </summary>
        internal Clip Clipboard = null;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Application()
        {
            _workbooks = new Workbooks(this);
        }

        /// <summary>
        /// 表示。true にすると、ファイルを持たない開いているブックを ShownFolder に書き出す
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (value)
                {
                    foreach (Workbook book in _workbooks.List)
                    {
                        if (book.FullName == null)
                        {
                            book.WriteShown();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 開いているブック
        /// </summary>
        public Workbooks Workbooks
        {
            get { return _workbooks; }
        }

        /// <summary>
        /// コピーモード (0 を入れるとクリップボードを空にする)
        /// </summary>
        public XlCutCopyMode CutCopyMode
        {
            get { return Clipboard == null ? 0 : XlCutCopyMode.xlCopy; }
            set
            {
                if (value == 0)
                {
                    Clipboard = null;
                }
            }
        }

        /// <summary>
        /// 終了 (開いているブックは保存せずに閉じる)
        /// </summary>
        public void Quit()
        {
            _workbooks.List.Clear();
            Clipboard = null;
        }

        /// <summary>
        /// 省略された引数か (Missing.Value または null)
        /// </summary>
        internal static bool IsMissing(object value)
        {
            return value == null || value is System.Reflection.Missing;
        }

        /// <summary>
        /// Excel が返すエラー (0x800A03EC) と同じ HRESULT の例外
        /// </summary>
        internal static COMException Error(string message)
        {
            return new COMException(message, unchecked((int)0x800A03EC));
        }
    }

    /// <summary>
    /// 開いているブックの集まり
    /// </summary>
    public class Workbooks
    {
        private readonly Application _app;

        /// <summary>
        /// 開いている順のブック
        /// </summary>
        internal readonly List<Workbook> List = new List<Workbook>();

        internal Workbooks(Application app)
        {
            _app = app;
        }

        /// <summary>
        /// 新しいブック (シート 1 枚) を追加する
        /// </summary>
        public Workbook Add([Optional] object Template)
        {
            Workbook book = new Workbook(_app, null, new Dictionary<string, System.Xml.Linq.XElement>());
            book.SheetList.Add(new Worksheet(book, "Sheet1"));
            List.Add(book);
            return book;
        }

        /// <summary>
        /// SpreadsheetML 2003 XML のブックを開く (ファイル名以外の引数は使わない)
        /// </summary>
        public Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly,
            [Optional] object Format, [Optional] object Password, [Optional] object WriteResPassword,
            [Optional] object IgnoreReadOnlyRecommended, [Optional] object Origin, [Optional] object Delimiter,
            [Optional] object Editable, [Optional] object Notify, [Optional] object Converter,
            [Optional] object AddToMru, [Optional] object Local, [Optional] object CorruptLoad)
        {
            Workbook book = SpreadsheetML.Read(_app, Filename);
            List.Add(book);
            return book;
        }
    }
}
