// Office Excel の相互運用アセンブリ (Microsoft.Office.Interop.Excel) の代わりの部品 (stand-in)。
// Excel は起動せず、メモリ上のブックで処理する。ここはメモリ上のブックと SpreadsheetML 2003 XML
// (Excel と LibreOffice が開けるテキスト) の読み書き: セルの値とスタイル、シートレベルの名前、
// ヘッダー、保護、改ページ。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// SpreadsheetML 2003 XML の読み書き
    /// </summary>
    internal static class SpreadsheetML
    {
        private static readonly XNamespace Ss = "urn:schemas-microsoft-com:office:spreadsheet";
        private static readonly XNamespace X = "urn:schemas-microsoft-com:office:excel";

        /// <summary>
        /// Style 要素の子の並び順
        /// </summary>
        private static readonly string[] StyleOrder = { "Alignment", "Borders", "Font", "Interior", "NumberFormat", "Protection" };

        #region 読み込み

        /// <summary>
        /// ファイルを読んでブックにする
        /// </summary>
        public static Workbook Read(Application app, string path)
        {
            XElement root = XDocument.Load(path).Root;
            Workbook book = new Workbook(app, Path.GetFullPath(path), new Dictionary<string, XElement>());

            XElement styles = root.Element(Ss + "Styles");
            if (styles != null)
            {
                foreach (XElement style in styles.Elements(Ss + "Style"))
                {
                    book.Styles[(string)style.Attribute(Ss + "ID")] = style;
                }
            }

            foreach (XElement ws in root.Elements(Ss + "Worksheet"))
            {
                Worksheet sheet = new Worksheet(book, (string)ws.Attribute(Ss + "Name"));
                sheet.Protected = (string)ws.Attribute(Ss + "Protected") == "1";

                XElement names = ws.Element(Ss + "Names");
                if (names != null)
                {
                    foreach (XElement name in names.Elements(Ss + "NamedRange"))
                    {
                        sheet.Names[(string)name.Attribute(Ss + "Name")] = Area.ParseR1C1((string)name.Attribute(Ss + "RefersTo"));
                    }
                }

                XElement table = ws.Element(Ss + "Table");
                int r = 0;
                foreach (XElement row in table == null ? Enumerable.Empty<XElement>() : table.Elements(Ss + "Row"))
                {
                    r = row.Attribute(Ss + "Index") != null ? (int)row.Attribute(Ss + "Index") : r + 1;
                    int c = 0;
                    foreach (XElement cellElement in row.Elements(Ss + "Cell"))
                    {
                        c = cellElement.Attribute(Ss + "Index") != null ? (int)cellElement.Attribute(Ss + "Index") : c + 1;
                        Cell cell = sheet.GetCell(r, c, true);
                        // Only the StyleID attribute and the Data child are read from each cell,
                        // so attributes such as ss:Formula, ss:MergeAcross and ss:HRef are
                        // dropped, whereas Excel keeps formulas, merges and links when it opens
                        // this format.
                        cell.StyleID = (string)cellElement.Attribute(Ss + "StyleID");
                        XElement data = cellElement.Element(Ss + "Data");
                        if (data != null)
                        {
                            cell.Value = ReadData(data);
                        }
                    }
                }

                XElement options = ws.Element(X + "WorksheetOptions");
                XElement header = options == null ? null : options.Descendants(X + "Header").FirstOrDefault();
                if (header != null)
                {
                    SplitHeader((string)header.Attribute(X + "Data") ?? "", sheet.PageSetup);
                }
                if (options != null && (string)options.Element(X + "EnableSelection") == "UnlockedCells")
                {
                    sheet.EnableSelection = XlEnableSelection.xlUnlockedCells;
                }

                book.SheetList.Add(sheet);
            }
            return book;
        }

        private static object ReadData(XElement data)
        {
            switch ((string)data.Attribute(Ss + "Type"))
            {
                case "Number":
                    return double.Parse(data.Value, CultureInfo.InvariantCulture);
                case "Boolean":
                    return data.Value == "1";
                case "DateTime":
                    return DateTime.Parse(data.Value, CultureInfo.InvariantCulture);
                default:
                    return data.Value;
            }
        }

        /// <summary>
        /// ヘッダーの &amp;L / &amp;C / &amp;R を左・中央・右に分ける (&amp;&amp; は文字の &amp;)
        /// </summary>
        private static void SplitHeader(string data, PageSetup setup)
        {
            StringBuilder[] parts = { new StringBuilder(), new StringBuilder(), new StringBuilder() };
            int part = 1;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == '&' && i + 1 < data.Length && "LCR".IndexOf(data[i + 1]) >= 0)
                {
                    part = "LCR".IndexOf(data[++i]);
                    continue;
                }
                if (data[i] == '&' && i + 1 < data.Length && data[i + 1] == '&')
                {
                    parts[part].Append(data[i++]);
                }
                parts[part].Append(data[i]);
            }
            setup.LeftHeader = parts[0].ToString();
            setup.CenterHeader = parts[1].ToString();
            setup.RightHeader = parts[2].ToString();
        }

        #endregion

        #region 書き出し

        /// <summary>
        /// ブックをファイルに書く
        /// </summary>
        public static void Write(Workbook book, string path)
        {
            XElement styles = new XElement(Ss + "Styles", book.Styles.Values.Select(s => new XElement(s)));
            Dictionary<string, string> derived = new Dictionary<string, string>();

            XElement root = new XElement(Ss + "Workbook",
                new XAttribute(XNamespace.Xmlns + "x", X.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "ss", Ss.NamespaceName),
                new XAttribute("xmlns", Ss.NamespaceName),
                styles);
            foreach (Worksheet sheet in book.SheetList)
            {
                root.Add(WriteSheet(sheet, book, styles, derived));
            }

            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""), root);
            doc.Save(path);
        }

        private static XElement WriteSheet(Worksheet sheet, Workbook book, XElement styles, Dictionary<string, string> derived)
        {
            XElement ws = new XElement(Ss + "Worksheet", new XAttribute(Ss + "Name", sheet.Name));
            if (sheet.Protected)
            {
                ws.Add(new XAttribute(Ss + "Protected", "1"));
            }

            if (sheet.Names.Count > 0)
            {
                string prefix = "='" + sheet.Name.Replace("'", "''") + "'!";
                ws.Add(new XElement(Ss + "Names", sheet.Names.Select(kv => new XElement(Ss + "NamedRange",
                    new XAttribute(Ss + "Name", kv.Key), new XAttribute(Ss + "RefersTo", prefix + kv.Value.ToR1C1())))));
            }

            XElement table = new XElement(Ss + "Table");
            foreach (IGrouping<int, KeyValuePair<long, Cell>> row in sheet.CellMap
                .OrderBy(kv => kv.Key).GroupBy(kv => Worksheet.RowOf(kv.Key)))
            {
                XElement rowElement = new XElement(Ss + "Row", new XAttribute(Ss + "Index", row.Key));
                foreach (KeyValuePair<long, Cell> kv in row)
                {
                    XElement cellElement = new XElement(Ss + "Cell", new XAttribute(Ss + "Index", Worksheet.ColOf(kv.Key)));
                    string styleId = StyleOf(kv.Value, book, styles, derived);
                    if (styleId != null)
                    {
                        cellElement.Add(new XAttribute(Ss + "StyleID", styleId));
                    }
                    if (kv.Value.Value != null)
                    {
                        cellElement.Add(WriteData(kv.Value.Value));
                    }
                    rowElement.Add(cellElement);
                }
                table.Add(rowElement);
            }
            ws.Add(table);

            PageSetup setup = sheet.PageSetup;
            string header = (setup.LeftHeader.Length > 0 ? "&L" + setup.LeftHeader : "")
                + (setup.CenterHeader.Length > 0 ? "&C" + setup.CenterHeader : "")
                + (setup.RightHeader.Length > 0 ? "&R" + setup.RightHeader : "");
            XElement options = new XElement(X + "WorksheetOptions",
                new XElement(X + "PageSetup", new XElement(X + "Header", new XAttribute(X + "Data", header))));
            if (sheet.Protected)
            {
                options.Add(new XElement(X + "ProtectObjects", "True"), new XElement(X + "ProtectScenarios", "True"));
            }
            if (sheet.EnableSelection == XlEnableSelection.xlUnlockedCells)
            {
                options.Add(new XElement(X + "EnableSelection", "UnlockedCells"));
            }
            ws.Add(options);

            if (sheet.RowBreaks.Count > 0 || sheet.ColBreaks.Count > 0)
            {
                // SpreadsheetML の改ページ位置は 0 から数えた「改ページ後の先頭」
                ws.Add(new XElement(X + "PageBreaks",
                    sheet.ColBreaks.Count == 0 ? null : new XElement(X + "ColBreaks", sheet.ColBreaks.Distinct().OrderBy(b => b)
                        .Select(b => new XElement(X + "ColBreak", new XElement(X + "Column", b - 1)))),
                    sheet.RowBreaks.Count == 0 ? null : new XElement(X + "RowBreaks", sheet.RowBreaks.Distinct().OrderBy(b => b)
                        .Select(b => new XElement(X + "RowBreak", new XElement(X + "Row", b - 1))))));
            }
            return ws;
        }

        private static XElement WriteData(object value)
        {
            string type = "String";
            string text = value.ToString();
            if (value is double)
            {
                type = "Number";
                text = ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            else if (value is bool)
            {
                type = "Boolean";
                text = (bool)value ? "1" : "0";
            }
            else if (value is DateTime)
            {
                type = "DateTime";
                text = ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            return new XElement(Ss + "Data", new XAttribute(Ss + "Type", type), text);
        }

        /// <summary>
        /// セルのスタイル ID。文字色や罫線を後から付けたセルは、元のスタイルにそれを加えたスタイルを作る
        /// </summary>
        private static string StyleOf(Cell cell, Workbook book, XElement styles, Dictionary<string, string> derived)
        {
            if (cell.FontColor == null && cell.Borders == null)
            {
                return cell.StyleID;
            }
            string key = cell.StyleID + "|" + cell.FontColor + "|"
                + (cell.Borders == null ? "" : string.Join(",", cell.Borders.OrderBy(kv => kv.Key).Select(kv => kv.Key + kv.Value[0] + "/" + kv.Value[1])));
            string id;
            if (derived.TryGetValue(key, out id))
            {
                return id;
            }

            id = "sx" + (derived.Count + 1);
            XElement baseStyle;
            XElement style = (cell.StyleID != null && book.Styles.TryGetValue(cell.StyleID, out baseStyle))
                ? new XElement(baseStyle) : new XElement(Ss + "Style");
            style.SetAttributeValue(Ss + "ID", id);
            style.SetAttributeValue(Ss + "Name", null);

            if (cell.FontColor != null)
            {
                int ole = cell.FontColor.Value;
                Child(style, "Font").SetAttributeValue(Ss + "Color",
                    string.Format("#{0:X2}{1:X2}{2:X2}", ole & 0xFF, (ole >> 8) & 0xFF, (ole >> 16) & 0xFF));
            }
            if (cell.Borders != null)
            {
                XElement borders = Child(style, "Borders");
                foreach (KeyValuePair<string, int[]> kv in cell.Borders)
                {
                    borders.Elements(Ss + "Border").Where(b => (string)b.Attribute(Ss + "Position") == kv.Key).Remove();
                    if (kv.Value[0] != (int)XlLineStyle.xlLineStyleNone)
                    {
                        // Any line style other than xlDot, for example xlDash or xlDouble, is
                        // written as Continuous here, while Excel would keep the dashed or double
                        // line.
                        borders.Add(new XElement(Ss + "Border", new XAttribute(Ss + "Position", kv.Key),
                            new XAttribute(Ss + "LineStyle", kv.Value[0] == (int)XlLineStyle.xlDot ? "Dot" : "Continuous"),
                            new XAttribute(Ss + "Weight", BorderWeight(kv.Value[1]))));
                    }
                }
            }
            styles.Add(style);
            derived.Add(key, id);
            return id;
        }

        /// <summary>
        /// Excel の太さ (極細 1, 細 2, 中 -4138, 太 4) を SpreadsheetML の太さ (0..3) に
        /// </summary>
        private static int BorderWeight(int weight)
        {
            switch (weight)
            {
                case 1: return 0;
                case -4138: return 2;
                case 4: return 3;
                default: return 1;
            }
        }

        /// <summary>
        /// Style の子要素 (無ければ決まった順の位置に作る)
        /// </summary>
        private static XElement Child(XElement style, string name)
        {
            XElement child = style.Element(Ss + name);
            if (child == null)
            {
                child = new XElement(Ss + name);
                int order = Array.IndexOf(StyleOrder, name);
                XElement next = style.Elements().FirstOrDefault(e => Array.IndexOf(StyleOrder, e.Name.LocalName) > order);
                if (next == null)
                {
                    style.Add(child);
                }
                else
                {
                    next.AddBeforeSelf(child);
                }
            }
            return child;
        }

        #endregion
    }
}
