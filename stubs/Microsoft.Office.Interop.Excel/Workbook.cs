// Office Excel の相互運用アセンブリ (Microsoft.Office.Interop.Excel) の代わりの部品 (stand-in)。
// Excel は起動せず、メモリ上のブックで処理する。ここはブックとシートの集まり (シートのコピーを含む)。
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// ブック
    /// </summary>
    public interface _Workbook
    {
        Sheets Sheets { get; }
        Sheets Worksheets { get; }
        void Save();
        void SaveAs([Optional] object Filename, [Optional] object FileFormat, [Optional] object Password,
            [Optional] object WriteResPassword, [Optional] object ReadOnlyRecommended, [Optional] object CreateBackup,
            [Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [Optional] object ConflictResolution,
            [Optional] object AddToMru, [Optional] object TextCodepage, [Optional] object TextVisualLayout,
            [Optional] object Local);
        void Unprotect([Optional] object Password);
        void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook);
    }

    /// <summary>
    /// ブック (メモリ上のシートとスタイル)
    /// </summary>
    public class Workbook : _Workbook
    {
        #region メンバー変数

        internal readonly Application App;

        /// <summary>
        /// 開いた/保存したファイル (新しいブックは null)
        /// </summary>
        internal string FullName;

        internal readonly List<Worksheet> SheetList = new List<Worksheet>();

        /// <summary>
        /// ファイルから読んだスタイル (ID → Style 要素)
        /// </summary>
        internal readonly Dictionary<string, XElement> Styles;

        /// <summary>
        /// 表示したときに書き出したファイル
        /// </summary>
        private string _shownPath = null;

        #endregion

        internal Workbook(Application app, string fullName, Dictionary<string, XElement> styles)
        {
            App = app;
            FullName = fullName;
            Styles = styles;
        }

        #region プロパティ

        /// <summary>
        /// シート
        /// </summary>
        public Sheets Sheets
        {
            get { return new Sheets(this, SheetList); }
        }

        /// <summary>
        /// ワークシート (このブックはワークシートだけを持つ)
        /// </summary>
        public Sheets Worksheets
        {
            get { return Sheets; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 上書き保存
        /// </summary>
        public void Save()
        {
            SpreadsheetML.Write(this, FullName);
        }

        /// <summary>
        /// 名前を付けて保存 (形式はいつも SpreadsheetML 2003 XML)
        /// </summary>
        public void SaveAs([Optional] object Filename, [Optional] object FileFormat, [Optional] object Password,
            [Optional] object WriteResPassword, [Optional] object ReadOnlyRecommended, [Optional] object CreateBackup,
            [Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [Optional] object ConflictResolution,
            [Optional] object AddToMru, [Optional] object TextCodepage, [Optional] object TextVisualLayout,
            [Optional] object Local)
        {
            // Only Filename is used; Password and the other arguments are ignored here, whereas in
            // Excel a Password argument sets a password needed to open the saved file.
            FullName = Path.GetFullPath((string)Filename);
            Save();
        }

        /// <summary>
        /// ブックの保護解除 (ブックの保護は持たないので何もしない)
        /// </summary>
        public void Unprotect([Optional] object Password)
        {
        }

        /// <summary>
        /// 閉じる (SaveChanges が true のときだけ保存する)
        /// </summary>
        public void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook)
        {
            // When SaveChanges is omitted Excel may ask the user whether to save a changed book,
            // but here an omitted or non-bool value just closes the book without saving.
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                if (!Application.IsMissing(Filename))
                {
                    FullName = Path.GetFullPath((string)Filename);
                }
                Save();
            }
            App.Workbooks.List.Remove(this);
        }

        /// <summary>
        /// 名前でシートを探す (大文字小文字を区別しない)
        /// </summary>
        internal Worksheet Find(string name)
        {
            foreach (Worksheet sheet in SheetList)
            {
                if (string.Equals(sheet.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return sheet;
                }
            }
            return null;
        }

        /// <summary>
        /// 表示されたブックを ShownFolder に書き出す (名前: 先頭シート名_日時.xml)
        /// </summary>
        internal void WriteShown()
        {
            if (_shownPath == null)
            {
                Directory.CreateDirectory(Application.ShownFolder);
                _shownPath = Path.Combine(Application.ShownFolder,
                    SheetList[0].Name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".xml");
            }
            SpreadsheetML.Write(this, _shownPath);
        }

        /// <summary>
        /// シートのコピー。Before/After がどちらも省略なら新しいブックに、
        /// そうでなければ指定シートの前/後ろに「名前 (2)」の名前で入れる
        /// </summary>
        internal static void CopySheets(IList<Worksheet> src, object Before, object After)
        {
            Workbook from = src[0].Book;
            if (Application.IsMissing(Before) && Application.IsMissing(After))
            {
                Workbook book = new Workbook(from.App, null, new Dictionary<string, XElement>(from.Styles));
                foreach (Worksheet sheet in src)
                {
                    book.SheetList.Add(sheet.Clone(book, sheet.Name));
                }
                from.App.Workbooks.List.Add(book);
                return;
            }

            bool before = !Application.IsMissing(Before);
            Worksheet pos = (Worksheet)(before ? Before : After);
            Workbook to = pos.Book;
            foreach (KeyValuePair<string, XElement> style in from.Styles)
            {
                if (!to.Styles.ContainsKey(style.Key))
                {
                    to.Styles.Add(style.Key, style.Value);
                }
            }
            int at = to.SheetList.IndexOf(pos) + (before ? 0 : 1);
            foreach (Worksheet sheet in src)
            {
                to.SheetList.Insert(at++, sheet.Clone(to, to.CopyName(sheet.Name)));
            }
        }

        /// <summary>
        /// コピーしたシートの名前 (「名前 (2)」「名前 (3)」…の空いているもの)
        /// </summary>
        private string CopyName(string name)
        {
            for (int n = 2; ; n++)
            {
                string copy = name + " (" + n + ")";
                if (Find(copy) == null)
                {
                    return copy;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// シートの集まり (ブックの全シート、または名前の配列で選んだシート)
    /// </summary>
    public class Sheets
    {
        private readonly Workbook _book;
        private readonly List<Worksheet> _list;

        internal Sheets(Workbook book, List<Worksheet> list)
        {
            _book = book;
            _list = list;
        }

        /// <summary>
        /// シート数
        /// </summary>
        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// 1 から数えた番号、名前、または名前の配列 (配列なら選んだシートの Sheets) で取り出す
        /// </summary>
        public object this[object Index]
        {
            get
            {
                if (Index is Array)
                {
                    List<Worksheet> selected = new List<Worksheet>();
                    foreach (object name in (Array)Index)
                    {
                        selected.Add((Worksheet)this[name.ToString()]);
                    }
                    return new Sheets(_book, selected);
                }
                if (Index is string)
                {
                    Worksheet sheet = _book.Find((string)Index);
                    if (sheet == null)
                    {
                        throw new COMException("Invalid index.", unchecked((int)0x8002000B));
                    }
                    return sheet;
                }
                int i = Convert.ToInt32(Index);
                if (i < 1 || _list.Count < i)
                {
                    throw new COMException("Invalid index.", unchecked((int)0x8002000B));
                }
                return _list[i - 1];
            }
        }

        /// <summary>
        /// 全シートをコピーする (Before/After がどちらも省略なら新しいブックへ)
        /// </summary>
        public void Copy([Optional] object Before, [Optional] object After)
        {
            Workbook.CopySheets(new List<Worksheet>(_list), Before, After);
        }
    }
}
