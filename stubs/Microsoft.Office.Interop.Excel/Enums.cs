// Office Excel の相互運用アセンブリ (Microsoft.Office.Interop.Excel) の代わりの部品 (stand-in)。
// Excel は起動せず、メモリ上のブックで処理する。ここは呼び出し側が使う列挙型 (値は Excel と同じ)。
namespace Microsoft.Office.Interop.Excel
{
    #region 列挙型

    /// <summary>
    /// ファイル形式
    /// </summary>
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }

    /// <summary>
    /// 名前を付けて保存するときの共有モード
    /// </summary>
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    /// <summary>
    /// 保護したシートで選択できるセル
    /// </summary>
    public enum XlEnableSelection
    {
        xlNoRestrictions = 0,
        xlUnlockedCells = 1
    }

    /// <summary>
    /// 削除後にセルを詰める方向
    /// </summary>
    public enum XlDeleteShiftDirection
    {
        xlShiftToLeft = -4159,
        xlShiftUp = -4162
    }

    /// <summary>
    /// コピー/切り取りモード (0 は解除)
    /// </summary>
    public enum XlCutCopyMode
    {
        xlCopy = 1,
        xlCut = 2
    }

    /// <summary>
    /// 形式を選択して貼り付けの種類
    /// </summary>
    public enum XlPasteType
    {
        xlPasteAll = -4104,
        xlPasteFormats = -4122
    }

    /// <summary>
    /// 形式を選択して貼り付けの演算
    /// </summary>
    public enum XlPasteSpecialOperation
    {
        xlPasteSpecialOperationNone = -4142
    }

    /// <summary>
    /// 罫線の位置
    /// </summary>
    public enum XlBordersIndex
    {
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlInsideHorizontal = 12
    }

    /// <summary>
    /// 罫線の種類
    /// </summary>
    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlDot = -4118,
        xlLineStyleNone = -4142
    }

    /// <summary>
    /// 罫線の太さ
    /// </summary>
    public enum XlBorderWeight
    {
        xlHairline = 1
    }

    #endregion
}
