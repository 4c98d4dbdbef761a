// Office Excel の相互運用アセンブリ (Microsoft.Office.Interop.Excel) の代わりの部品 (stand-in)。
// Excel は起動せず、メモリ上のブックで処理する。ここはセル範囲: 値、コピーと挿入 (行・列全体)、
// 削除、書式の貼り付け、文字色、罫線。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// セル範囲
    /// </summary>
    public class Range
    {
        #region メンバー変数

        internal readonly Worksheet Sheet;
        internal readonly Area Area;

        /// <summary>
        /// Columns で得た範囲か (このときの [n] は n 列目全体)
        /// </summary>
        private readonly bool _columns;

        #endregion

        internal Range(Worksheet sheet, Area area, bool columns)
        {
            Sheet = sheet;
            Area = area;
            _columns = columns;
        }

        #region プロパティ

        /// <summary>
        /// [行, 列] は範囲の左上から数えた 1 セル、[n] は n 番目のセル (Columns なら n 列目)。
        /// 代入はそのセルの値になる
        /// </summary>
        public object this[object RowIndex, [Optional] object ColumnIndex]
        {
            get
            {
                int i = Convert.ToInt32(RowIndex);
                if (Application.IsMissing(ColumnIndex))
                {
                    if (_columns)
                    {
                        int col = Area.C1 + i - 1;
                        return new Range(Sheet, new Area(1, col, Area.MaxRow, col), false);
                    }
                    return Cell(Area.R1 + (i - 1) / Area.Cols, Area.C1 + (i - 1) % Area.Cols);
                }
                return Cell(Area.R1 + i - 1, Area.C1 + Convert.ToInt32(ColumnIndex) - 1);
            }
            set
            {
                ((Range)this[RowIndex, ColumnIndex]).Value2 = value;
            }
        }

        /// <summary>
        /// 先頭の行
        /// </summary>
        public int Row
        {
            get { return Area.R1; }
        }

        /// <summary>
        /// 先頭の列
        /// </summary>
        public int Column
        {
            get { return Area.C1; }
        }

        /// <summary>
        /// 値 (取り出しは 1 セルのときだけ)。代入は範囲の全セル
        /// </summary>
        public object Value2
        {
            get
            {
                if (Area.Rows != 1 || Area.Cols != 1)
                {
                    // Only one cell can be read in this stub, which throws for anything larger,
                    // while Excel returns a two-dimensional array of the values.
                    throw new NotSupportedException("Value2 of more than one cell is not supported by the stand-in.");
                }
                Cell cell = Sheet.GetCell(Area.R1, Area.C1, false);
                return cell == null ? null : cell.Value;
            }
            set
            {
                for (int r = Area.R1; r <= Area.R2; r++)
                {
                    for (int c = Area.C1; c <= Area.C2; c++)
                    {
                        Sheet.SetValue(r, c, value);
                    }
                }
            }
        }

        /// <summary>
        /// フォント
        /// </summary>
        public Font Font
        {
            get { return new Font(this); }
        }

        /// <summary>
        /// 罫線
        /// </summary>
        public Borders Borders
        {
            get { return new Borders(this); }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// クリップボードへコピー (Destination があればそこへ貼り付けも)
        /// </summary>
        public void Copy([Optional] object Destination)
        {
            Clip clip = Sheet.Snapshot(Area);
            Sheet.Book.App.Clipboard = clip;
            if (!Application.IsMissing(Destination))
            {
                Range dest = (Range)Destination;
                dest.Sheet.Paste(dest.Area, clip, false);
            }
        }

        /// <summary>
        /// 行全体/列全体の範囲に、クリップボードの行/列を挿入する (無ければ空の行/列)。
        /// 既存の行/列は下/右へずれる
        /// </summary>
        public void Insert([Optional] object Shift, [Optional] object CopyOrigin)
        {
            // Shift and CopyOrigin are ignored here, and only entire rows or entire columns can be
            // inserted; Excel also inserts a partial range, moving cells down or right as Shift
            // says.
            Clip clip = Sheet.Book.App.Clipboard;
            if (Area.EntireRows && (clip == null || clip.Area.EntireRows))
            {
                int n = (clip == null || Area.Rows % clip.Area.Rows == 0) ? Area.Rows : clip.Area.Rows;
                Sheet.Shift(true, Area.R1, n, false);
                if (clip != null)
                {
                    Sheet.Paste(new Area(Area.R1, 1, Area.R1 + n - 1, Area.MaxCol), clip, false);
                }
            }
            else if (Area.EntireColumns && (clip == null || clip.Area.EntireColumns))
            {
                int n = (clip == null || Area.Cols % clip.Area.Cols == 0) ? Area.Cols : clip.Area.Cols;
                Sheet.Shift(false, Area.C1, n, false);
                if (clip != null)
                {
                    Sheet.Paste(new Area(1, Area.C1, Area.MaxRow, Area.C1 + n - 1), clip, false);
                }
            }
            else
            {
                throw new NotSupportedException("The stand-in inserts entire rows or entire columns only: " + Area.ToA1());
            }
        }

        /// <summary>
        /// 行全体/列全体を削除し、下/右の行/列を詰める
        /// </summary>
        public void Delete([Optional] object Shift)
        {
            // Shift is ignored and only entire rows or entire columns are deleted; Excel also
            // deletes a partial range and moves the remaining cells up or left as Shift says.
            if (Area.EntireRows)
            {
                Sheet.Shift(true, Area.R1, Area.Rows, true);
            }
            else if (Area.EntireColumns)
            {
                Sheet.Shift(false, Area.C1, Area.Cols, true);
            }
            else
            {
                throw new NotSupportedException("The stand-in deletes entire rows or entire columns only: " + Area.ToA1());
            }
        }

        /// <summary>
        /// クリップボードを貼り付ける (xlPasteFormats なら書式だけ)
        /// </summary>
        public void PasteSpecial([Optional, DefaultParameterValue(XlPasteType.xlPasteAll)] XlPasteType Paste,
            [Optional, DefaultParameterValue(XlPasteSpecialOperation.xlPasteSpecialOperationNone)] XlPasteSpecialOperation Operation,
            [Optional] object SkipBlanks, [Optional] object Transpose)
        {
            Clip clip = Sheet.Book.App.Clipboard;
            if (clip == null)
            {
                throw Application.Error("Nothing to paste.");
            }
            // Operation, SkipBlanks and Transpose are ignored, and every paste type other than
            // xlPasteFormats makes the same call as xlPasteAll, while Excel applies each of them.
            Sheet.Paste(Area, clip, Paste == XlPasteType.xlPasteFormats);
        }

        /// <summary>
        /// 選択 (画面の操作なので何も残さない)
        /// </summary>
        public void Select()
        {
        }

        /// <summary>
        /// 絶対参照の A1 形式のアドレス ("$A$1:$X$9")。引数は使わない
        /// </summary>
        public string get_Address([Optional] object RowAbsolute, [Optional] object ColumnAbsolute,
            [Optional] object ReferenceStyle, [Optional] object External, [Optional] object RelativeTo)
        {
            // The arguments are ignored, so the result is always absolute and in A1 style; Excel
            // honours RowAbsolute, ColumnAbsolute, ReferenceStyle and External.
            return Area.ToA1();
        }

        /// <summary>
        /// 1 セルの範囲
        /// </summary>
        private Range Cell(int row, int col)
        {
            return new Range(Sheet, new Area(row, col, row, col), false);
        }

        /// <summary>
        /// 範囲の各セルに処理をする (セルは無ければ作る)
        /// </summary>
        internal void ForEachCell(Action<int, int, Cell> action)
        {
            for (int r = Area.R1; r <= Area.R2; r++)
            {
                for (int c = Area.C1; c <= Area.C2; c++)
                {
                    action(r, c, Sheet.GetCell(r, c, true));
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// フォント
    /// </summary>
    public class Font
    {
        private readonly Range _range;

        internal Font(Range range)
        {
            _range = range;
        }

        /// <summary>
        /// 文字色 (OLE の色 0x00BBGGRR)
        /// </summary>
        public object Color
        {
            // Color can only be set in this stub; Excel also lets it be read.
            set
            {
                int color = Convert.ToInt32(value);
                _range.ForEachCell((r, c, cell) => cell.FontColor = color);
            }
        }
    }

    /// <summary>
    /// 罫線の集まり
    /// </summary>
    public class Borders
    {
        private readonly Range _range;

        internal Borders(Range range)
        {
            _range = range;
        }

        /// <summary>
        /// 位置ごとの罫線
        /// </summary>
        public Border this[XlBordersIndex Index]
        {
            get { return new Border(_range, Index); }
        }
    }

    /// <summary>
    /// 罫線 (セルごとに上 "Top" / 下 "Bottom" の種類と太さを持つ)
    /// </summary>
    public class Border
    {
        private readonly Range _range;
        private readonly XlBordersIndex _index;

        internal Border(Range range, XlBordersIndex index)
        {
            _range = range;
            _index = index;
        }

        /// <summary>
        /// 種類
        /// </summary>
        public object LineStyle
        {
            set { Apply(0, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// 太さ
        /// </summary>
        public object Weight
        {
            set { Apply(1, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// 範囲の上端/下端/内側の横線にあたるセルの辺へ、種類 (part 0) か太さ (part 1) を入れる
        /// </summary>
        private void Apply(int part, int value)
        {
            Area area = _range.Area;
            _range.ForEachCell((r, c, cell) =>
            {
                bool top = (_index == XlBordersIndex.xlEdgeTop && r == area.R1)
                    || (_index == XlBordersIndex.xlInsideHorizontal && r > area.R1);
                bool bottom = (_index == XlBordersIndex.xlEdgeBottom && r == area.R2)
                    || (_index == XlBordersIndex.xlInsideHorizontal && r < area.R2);
                if (top) cell.SetBorder("Top", part, value);
                if (bottom) cell.SetBorder("Bottom", part, value);
            });
        }
    }

    /// <summary>
    /// 1 セルの値と書式
    /// </summary>
    internal sealed class Cell
    {
        public object Value;

        /// <summary>
        /// ファイルから読んだスタイルの ID
        /// </summary>
        public string StyleID;

        /// <summary>
        /// 文字色 (OLE の色)
        /// </summary>
        public int? FontColor;

        /// <summary>
        /// 辺 ("Top"/"Bottom") → { 種類, 太さ }
        /// </summary>
        public Dictionary<string, int[]> Borders;

        public Cell Clone()
        {
            Cell copy = new Cell();
            copy.Value = Value;
            copy.CopyFormat(this);
            return copy;
        }

        /// <summary>
        /// 書式を写す (src が null なら書式を消す)
        /// </summary>
        public void CopyFormat(Cell src)
        {
            StyleID = src == null ? null : src.StyleID;
            FontColor = src == null ? null : src.FontColor;
            Borders = (src == null || src.Borders == null) ? null
                : src.Borders.ToDictionary(kv => kv.Key, kv => (int[])kv.Value.Clone());
        }

        /// <summary>
        /// 辺の罫線の種類 (part 0) か太さ (part 1) を入れる (新しい罫線は実線・細線)
        /// </summary>
        public void SetBorder(string side, int part, int value)
        {
            if (Borders == null)
            {
                Borders = new Dictionary<string, int[]>();
            }
            int[] border;
            if (!Borders.TryGetValue(side, out border))
            {
                border = new int[] { (int)XlLineStyle.xlContinuous, 2 };
                Borders.Add(side, border);
            }
            border[part] = value;
        }
    }

    /// <summary>
    /// クリップボードの中身 (コピー元の範囲とセルの写し)
    /// </summary>
    internal sealed class Clip
    {
        public Area Area;
        public readonly Dictionary<long, Cell> Cells = new Dictionary<long, Cell>();
    }

    /// <summary>
    /// シート上の長方形 (行 R1..R2、列 C1..C2)
    /// </summary>
    internal struct Area
    {
        public const int MaxRow = 1048576;
        public const int MaxCol = 16384;
        public static readonly Area All = new Area(1, 1, MaxRow, MaxCol);

        public readonly int R1, C1, R2, C2;

        public Area(int r1, int c1, int r2, int c2)
        {
            R1 = r1;
            C1 = c1;
            R2 = r2;
            C2 = c2;
        }

        public int Rows { get { return R2 - R1 + 1; } }
        public int Cols { get { return C2 - C1 + 1; } }
        public bool EntireRows { get { return C1 == 1 && C2 == MaxCol; } }
        public bool EntireColumns { get { return R1 == 1 && R2 == MaxRow; } }

        public bool Contains(int r, int c)
        {
            return R1 <= r && r <= R2 && C1 <= c && c <= C2;
        }

        public static Area Union(Area a, Area b)
        {
            return new Area(Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
        }

        #region A1 形式

        private static readonly Regex A1Part = new Regex(@"^\$?([A-Za-z]{0,3})\$?([0-9]*)$");

        /// <summary>
        /// "A1"、"A1:X9"、"7:9"、"C:X" (シート名の付いたものも) を読む
        /// </summary>
        public static bool TryParseA1(string text, out Area area)
        {
            area = All;
            string[] parts = text.Substring(text.LastIndexOf('!') + 1).Split(':');
            if (parts.Length > 2)
            {
                return false;
            }
            for (int i = 0; i < parts.Length; i++)
            {
                Match m = A1Part.Match(parts[i].Trim());
                if (!m.Success || (m.Groups[1].Length == 0 && m.Groups[2].Length == 0))
                {
                    return false;
                }
                Area part = Part(m.Groups[2].Length == 0 ? 0 : int.Parse(m.Groups[2].Value),
                    m.Groups[1].Length == 0 ? 0 : ColumnNumber(m.Groups[1].Value));
                area = i == 0 ? part : Union(area, part);
            }
            return true;
        }

        public string ToA1()
        {
            if (EntireRows)
            {
                return "$" + R1 + ":$" + R2;
            }
            if (EntireColumns)
            {
                return "$" + ColumnName(C1) + ":$" + ColumnName(C2);
            }
            string first = "$" + ColumnName(C1) + "$" + R1;
            return (Rows == 1 && Cols == 1) ? first : first + ":$" + ColumnName(C2) + "$" + R2;
        }

        #endregion

        #region R1C1 形式 (SpreadsheetML の名前)

        private static readonly Regex R1C1Part = new Regex(@"^(?:R([0-9]+))?(?:C([0-9]+))?$");

        /// <summary>
        /// "=シート!R4C3"、"=シート!R7"、"=シート!C3:C24"、"=シート!R1C1:R9C24" を読む
        /// </summary>
        public static Area ParseR1C1(string text)
        {
            Area area = All;
            string[] parts = text.Substring(text.LastIndexOf('!') + 1).TrimStart('=').Split(':');
            for (int i = 0; i < parts.Length; i++)
            {
                Match m = R1C1Part.Match(parts[i].Trim());
                if (!m.Success || (m.Groups[1].Length == 0 && m.Groups[2].Length == 0))
                {
                    throw new FormatException("Bad reference: " + text);
                }
                Area part = Part(m.Groups[1].Length == 0 ? 0 : int.Parse(m.Groups[1].Value),
                    m.Groups[2].Length == 0 ? 0 : int.Parse(m.Groups[2].Value));
                area = i == 0 ? part : Union(area, part);
            }
            return area;
        }

        public string ToR1C1()
        {
            if (EntireRows)
            {
                return Rows == 1 ? "R" + R1 : "R" + R1 + ":R" + R2;
            }
            if (EntireColumns)
            {
                return Cols == 1 ? "C" + C1 : "C" + C1 + ":C" + C2;
            }
            string first = "R" + R1 + "C" + C1;
            return (Rows == 1 && Cols == 1) ? first : first + ":R" + R2 + "C" + C2;
        }

        #endregion

        /// <summary>
        /// 行だけ (列 0) なら行全体、列だけ (行 0) なら列全体、両方あれば 1 セル
        /// </summary>
        private static Area Part(int row, int col)
        {
            if (col == 0)
            {
                return new Area(row, 1, row, MaxCol);
            }
            if (row == 0)
            {
                return new Area(1, col, MaxRow, col);
            }
            return new Area(row, col, row, col);
        }

        public static int ColumnNumber(string letters)
        {
            int n = 0;
            foreach (char ch in letters.ToUpperInvariant())
            {
                n = n * 26 + (ch - 'A' + 1);
            }
            return n;
        }

        public static string ColumnName(int col)
        {
            string name = "";
            for (; col > 0; col = (col - 1) / 26)
            {
                name = (char)('A' + (col - 1) % 26) + name;
            }
            return name;
        }
    }
}
