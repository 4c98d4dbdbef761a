// Office Excel の相互運用アセンブリ (Microsoft.Office.Interop.Excel) の代わりの部品 (stand-in)。
// Excel は起動せず、メモリ上のブックで処理する。ここはシート: (行, 列) ごとのセル、シートレベルの名前
// (行・列の挿入/削除で動く)、ページ設定、改ページ、保護の状態。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// ワークシート
    /// </summary>
    public interface _Worksheet
    {
        string Name { get; set; }
        void Copy([Optional] object Before, [Optional] object After);
        void Delete();
        void Unprotect([Optional] object Password);
        void Protect([Optional] object Password, [Optional] object DrawingObjects, [Optional] object Contents,
            [Optional] object Scenarios, [Optional] object UserInterfaceOnly, [Optional] object AllowFormattingCells,
            [Optional] object AllowFormattingColumns, [Optional] object AllowFormattingRows,
            [Optional] object AllowInsertingColumns, [Optional] object AllowInsertingRows,
            [Optional] object AllowInsertingHyperlinks, [Optional] object AllowDeletingColumns,
            [Optional] object AllowDeletingRows, [Optional] object AllowSorting, [Optional] object AllowFiltering,
            [Optional] object AllowUsingPivotTables);
        XlEnableSelection EnableSelection { get; set; }
        PageSetup PageSetup { get; }
        Range Cells { get; }
        Range Columns { get; }
        HPageBreaks HPageBreaks { get; }
        VPageBreaks VPageBreaks { get; }
        Range get_Range(object Cell1, [Optional] object Cell2);

        /// <summary>
        /// Range[Cell1, Cell2] の書き方 (get_Range と同じ)
        /// </summary>
        Worksheet.RangeIndexer Range { get; }
    }

    /// <summary>
    /// ワークシート (メモリ上のセルと名前)
    /// </summary>
    public class Worksheet : _Worksheet
    {
        #region メンバー変数

        internal Workbook Book;
        private string _name;

        /// <summary>
        /// セル (キー: Key(行, 列))
        /// </summary>
        internal Dictionary<long, Cell> CellMap = new Dictionary<long, Cell>();

        /// <summary>
        /// シートレベルの名前 (Print_Area を含む)
        /// </summary>
        internal readonly Dictionary<string, Area> Names = new Dictionary<string, Area>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 改ページ (この行/列の前で改ページ)
        /// </summary>
        internal readonly List<int> RowBreaks = new List<int>();
        internal readonly List<int> ColBreaks = new List<int>();

        internal bool Protected = false;
        private XlEnableSelection _enableSelection = XlEnableSelection.xlNoRestrictions;
        private readonly PageSetup _pageSetup = new PageSetup();

        #endregion

        internal Worksheet(Workbook book, string name)
        {
            Book = book;
            _name = name;
            _pageSetup.Sheet = this;
        }

        #region プロパティ

        /// <summary>
        /// シート名 (ブック内で重複する名前は付けられない)
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Only duplicate names are refused here. Excel also rejects sheet names that are
                // empty, longer than 31 characters or containing characters such as : \ / ? * [ ].
                Worksheet other = Book.Find(value);
                if (other != null && other != this)
                {
                    throw Application.Error("That name is already taken: " + value);
                }
                _name = value;
            }
        }

        /// <summary>
        /// 保護したときに選択できるセル
        /// </summary>
        public XlEnableSelection EnableSelection
        {
            get { return _enableSelection; }
            set { _enableSelection = value; }
        }

        /// <summary>
        /// ページ設定
        /// </summary>
        public PageSetup PageSetup
        {
            get { return _pageSetup; }
        }

        /// <summary>
        /// 全セル (Cells[行, 列] で 1 セル)
        /// </summary>
        public Range Cells
        {
            get { return new Range(this, Area.All, false); }
        }

        /// <summary>
        /// 全列 (Columns[n] で n 列目全体)
        /// </summary>
        public Range Columns
        {
            get { return new Range(this, Area.All, true); }
        }

        /// <summary>
        /// 横の改ページ
        /// </summary>
        public HPageBreaks HPageBreaks
        {
            get { return new HPageBreaks(this); }
        }

        /// <summary>
        /// 縦の改ページ
        /// </summary>
        public VPageBreaks VPageBreaks
        {
            get { return new VPageBreaks(this); }
        }

        /// <summary>
        /// Range[Cell1, Cell2]
        /// </summary>
        public RangeIndexer Range
        {
            get { return new RangeIndexer(this); }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// シートのコピー (Before/After がどちらも省略なら新しいブックへ)
        /// </summary>
        public void Copy([Optional] object Before, [Optional] object After)
        {
            Workbook.CopySheets(new List<Worksheet> { this }, Before, After);
        }

        /// <summary>
        /// シートの削除
        /// </summary>
        public void Delete()
        {
            // The sheet is removed with no prompt, even when it is the last one. Excel asks for
            // confirmation while alerts are displayed and refuses to delete the only visible
            // sheet.
            Book.SheetList.Remove(this);
        }

        /// <summary>
        /// シートの保護解除
        /// </summary>
        public void Unprotect([Optional] object Password)
        {
            // The password is ignored and the sheet is always unprotected. Excel raises an error
            // when the password does not match the one the sheet was protected with.
            Protected = false;
        }

        /// <summary>
        /// シートの保護 (パスワードは持たない)
        /// </summary>
        public void Protect([Optional] object Password, [Optional] object DrawingObjects, [Optional] object Contents,
            [Optional] object Scenarios, [Optional] object UserInterfaceOnly, [Optional] object AllowFormattingCells,
            [Optional] object AllowFormattingColumns, [Optional] object AllowFormattingRows,
            [Optional] object AllowInsertingColumns, [Optional] object AllowInsertingRows,
            [Optional] object AllowInsertingHyperlinks, [Optional] object AllowDeletingColumns,
            [Optional] object AllowDeletingRows, [Optional] object AllowSorting, [Optional] object AllowFiltering,
            [Optional] object AllowUsingPivotTables)
        {
            // Only the protected flag is set; the password and every Allow option are dropped.
            // Excel keeps them, so it limits only the actions not allowed and requires the same
            // password to unprotect.
            Protected = true;
        }

        /// <summary>
        /// 名前 ("HEAD"、"シート名!HEAD")、A1 形式 ("A1"、"A1:X9"、"7:9"、"C:X")、または
        /// Range で指した範囲。Cell2 があれば両方を囲む範囲
        /// </summary>
        public Range get_Range(object Cell1, [Optional] object Cell2)
        {
            Area area = Resolve(Cell1);
            if (!Application.IsMissing(Cell2))
            {
                area = Area.Union(area, Resolve(Cell2));
            }
            return new Range(this, area, false);
        }

        private Area Resolve(object cell)
        {
            if (cell is Range)
            {
                return ((Range)cell).Area;
            }
            string text = (string)cell;
            int bang = text.LastIndexOf('!');
            if (0 <= bang)
            {
                if (!string.Equals(text.Substring(0, bang).Trim('\''), _name, StringComparison.OrdinalIgnoreCase))
                {
                    throw Application.Error("Range refers to another sheet: " + text);
                }
                text = text.Substring(bang + 1);
            }
            Area area;
            if (Names.TryGetValue(text, out area) || Area.TryParseA1(text, out area))
            {
                return area;
            }
            throw Application.Error("No such name or reference: " + text);
        }

        /// <summary>
        /// セルを取り出す (create が true なら無ければ作る)
        /// </summary>
        internal Cell GetCell(int row, int col, bool create)
        {
            Cell cell;
            long key = Key(row, col);
            if (!CellMap.TryGetValue(key, out cell) && create)
            {
                cell = new Cell();
                CellMap.Add(key, cell);
            }
            return cell;
        }

        /// <summary>
        /// 値を入れる。先頭の ' は文字列の印として外し、数値は double にする
        /// </summary>
        internal void SetValue(int row, int col, object value)
        {
            string text = value as string;
            if (text != null && text.StartsWith("'"))
            {
                value = text.Substring(1);
            }
            else if (value != null && !(value is string || value is bool || value is DateTime))
            {
                TypeCode code = Convert.GetTypeCode(value);
                value = (TypeCode.SByte <= code && code <= TypeCode.Decimal) ? (object)Convert.ToDouble(value) : value.ToString();
            }
            Cell cell = GetCell(row, col, value != null);
            if (cell != null)
            {
                cell.Value = value;
            }
        }

        /// <summary>
        /// 行 (rows = true) または列を at から count 本挿入/削除し、セル・名前・改ページを動かす
        /// </summary>
        internal void Shift(bool rows, int at, int count, bool delete)
        {
            Dictionary<long, Cell> map = new Dictionary<long, Cell>();
            foreach (KeyValuePair<long, Cell> kv in CellMap)
            {
                int r = RowOf(kv.Key);
                int c = ColOf(kv.Key);
                int p1 = rows ? r : c;
                int p2 = p1;
                if (AdjustSpan(ref p1, ref p2, at, count, delete, int.MaxValue))
                {
                    map[rows ? Key(p1, c) : Key(r, p1)] = kv.Value;
                }
            }
            CellMap = map;

            foreach (string name in Names.Keys.ToList())
            {
                Area a = Names[name];
                int p1 = rows ? a.R1 : a.C1;
                int p2 = rows ? a.R2 : a.C2;
                if (!AdjustSpan(ref p1, ref p2, at, count, delete, rows ? Area.MaxRow : Area.MaxCol))
                {
                    // 範囲がすべて消えた名前は参照できなくなる
                    Names.Remove(name);
                    continue;
                }
                Names[name] = rows ? new Area(p1, a.C1, p2, a.C2) : new Area(a.R1, p1, a.R2, p2);
            }

            List<int> breaks = rows ? RowBreaks : ColBreaks;
            for (int i = breaks.Count - 1; 0 <= i; i--)
            {
                int p1 = breaks[i];
                int p2 = p1;
                if (AdjustSpan(ref p1, ref p2, at, count, delete, int.MaxValue))
                {
                    breaks[i] = p1;
                }
                else
                {
                    breaks.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 範囲 p1..p2 を挿入/削除に合わせて動かす。全体 (1..max) は動かさない。
        /// すべて削除されたら false
        /// </summary>
        private static bool AdjustSpan(ref int p1, ref int p2, int at, int count, bool delete, int max)
        {
            if (p1 == 1 && p2 == max)
            {
                return true;
            }
            if (!delete)
            {
                if (at <= p1) p1 += count;
                if (at <= p2) p2 = Math.Min(p2 + count, max);
                return true;
            }
            int end = at + count - 1;
            if (at <= p1 && p2 <= end)
            {
                return false;
            }
            int n1 = p1 < at ? p1 : (end < p1 ? p1 - count : at);
            int n2 = p2 < at ? p2 : (end < p2 ? p2 - count : at - 1);
            p1 = n1;
            p2 = n2;
            return true;
        }

        /// <summary>
        /// 範囲のセルの写し (行・列は範囲の左上を 1 とした位置)
        /// </summary>
        internal Clip Snapshot(Area area)
        {
            Clip clip = new Clip();
            clip.Area = area;
            foreach (KeyValuePair<long, Cell> kv in CellMap)
            {
                int r = RowOf(kv.Key);
                int c = ColOf(kv.Key);
                if (area.Contains(r, c))
                {
                    clip.Cells.Add(Key(r - area.R1 + 1, c - area.C1 + 1), kv.Value.Clone());
                }
            }
            return clip;
        }

        /// <summary>
        /// 写しを貼り付ける。貼り付け先が写しの整数倍なら繰り返し、そうでなければ写しの大きさで貼る
        /// </summary>
        internal void Paste(Area target, Clip clip, bool formatsOnly)
        {
            int rows = target.Rows % clip.Area.Rows == 0 ? target.Rows : clip.Area.Rows;
            int cols = target.Cols % clip.Area.Cols == 0 ? target.Cols : clip.Area.Cols;
            Area fill = new Area(target.R1, target.C1, target.R1 + rows - 1, target.C1 + cols - 1);

            foreach (long key in CellMap.Keys.ToList())
            {
                if (fill.Contains(RowOf(key), ColOf(key)))
                {
                    if (formatsOnly)
                    {
                        CellMap[key].CopyFormat(null);
                    }
                    else
                    {
                        CellMap.Remove(key);
                    }
                }
            }
            foreach (KeyValuePair<long, Cell> kv in clip.Cells)
            {
                for (int tr = 0; tr < rows; tr += clip.Area.Rows)
                {
                    for (int tc = 0; tc < cols; tc += clip.Area.Cols)
                    {
                        int r = target.R1 + tr + RowOf(kv.Key) - 1;
                        int c = target.C1 + tc + ColOf(kv.Key) - 1;
                        if (formatsOnly)
                        {
                            GetCell(r, c, true).CopyFormat(kv.Value);
                        }
                        else
                        {
                            CellMap[Key(r, c)] = kv.Value.Clone();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 別のブック (または同じブック) に入れる写し
        /// </summary>
        internal Worksheet Clone(Workbook book, string name)
        {
            Worksheet copy = new Worksheet(book, name);
            foreach (KeyValuePair<long, Cell> kv in CellMap)
            {
                copy.CellMap.Add(kv.Key, kv.Value.Clone());
            }
            foreach (KeyValuePair<string, Area> kv in Names)
            {
                copy.Names.Add(kv.Key, kv.Value);
            }
            copy.RowBreaks.AddRange(RowBreaks);
            copy.ColBreaks.AddRange(ColBreaks);
            copy.Protected = Protected;
            copy._enableSelection = _enableSelection;
            copy._pageSetup.LeftHeader = _pageSetup.LeftHeader;
            copy._pageSetup.CenterHeader = _pageSetup.CenterHeader;
            copy._pageSetup.RightHeader = _pageSetup.RightHeader;
            return copy;
        }

        internal static long Key(int row, int col)
        {
            return ((long)row << 16) | (uint)col;
        }

        internal static int RowOf(long key)
        {
            return (int)(key >> 16);
        }

        internal static int ColOf(long key)
        {
            return (int)(key & 0xFFFF);
        }

        #endregion

        /// <summary>
        /// Range[Cell1, Cell2] を書けるようにする入れ物
        /// </summary>
        public class RangeIndexer
        {
            private readonly Worksheet _sheet;

            internal RangeIndexer(Worksheet sheet)
            {
                _sheet = sheet;
            }

            /// <summary>
            /// get_Range(Cell1, Cell2) と同じ
            /// </summary>
            public Range this[object Cell1, [Optional] object Cell2]
            {
                get { return _sheet.get_Range(Cell1, Cell2); }
            }
        }
    }

    /// <summary>
    /// ページ設定 (ヘッダーと印刷範囲。印刷範囲はシートレベルの名前 Print_Area)
    /// </summary>
    public class PageSetup
    {
        internal Worksheet Sheet;

        /// <summary>
        /// 左ヘッダー
        /// </summary>
        public string LeftHeader { get; set; } = "";

        /// <summary>
        /// 中央ヘッダー (テンプレートから読んだもの)
        /// </summary>
        internal string CenterHeader = "";

        /// <summary>
        /// 右ヘッダー
        /// </summary>
        public string RightHeader { get; set; } = "";

        /// <summary>
        /// 印刷範囲 (A1 形式、無ければ "")
        /// </summary>
        public string PrintArea
        {
            get
            {
                Area area;
                return Sheet.Names.TryGetValue("Print_Area", out area) ? area.ToA1() : "";
            }
            set
            {
                Area area;
                if (string.IsNullOrEmpty(value))
                {
                    Sheet.Names.Remove("Print_Area");
                }
                else if (Area.TryParseA1(value, out area))
                {
                    Sheet.Names["Print_Area"] = area;
                }
                else
                {
                    throw Application.Error("Bad print area: " + value);
                }
            }
        }
    }

    /// <summary>
    /// 横の改ページ
    /// </summary>
    public class HPageBreaks
    {
        private readonly Worksheet _sheet;

        internal HPageBreaks(Worksheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// Before のセルの行の前で改ページ
        /// </summary>
        public void Add(object Before)
        {
            // Nothing is returned and a repeated row is added again. Excel's HPageBreaks.Add
            // returns the new HPageBreak.
            _sheet.RowBreaks.Add(((Range)Before).Row);
        }
    }

    /// <summary>
    /// 縦の改ページ
    /// </summary>
    public class VPageBreaks
    {
        private readonly Worksheet _sheet;

        internal VPageBreaks(Worksheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// Before のセルの列の前で改ページ
        /// </summary>
        public void Add(object Before)
        {
            _sheet.ColBreaks.Add(((Range)Before).Column);
        }
    }
}
