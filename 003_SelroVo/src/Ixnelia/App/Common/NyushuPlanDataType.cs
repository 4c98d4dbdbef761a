namespace SelroVo.Ixnelia.App.Common
{
    /// <summary>
    /// 残高再計算で使うデータ区分（値はAppLib.DATATYPEの同じ意味の区分と同じ）
    /// </summary>
    internal enum NyushuPlanDataType
    {
        Idou = 2,       // 資金移動（KozaIDから出金、SendKozaIDへ入金）：SIKINIDO
        Zandaka = 3,    // 口座ごとの開始残高：KOUZACHO
        Yobi2 = 4,      // 開始残高の合計（口座なし）：STARTZAN
        Yobi3 = 5,      // ADJUST
        Yobi4 = 6       // MATUCHO
    }
}
