namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// データ層の列挙型（値はAppLibの同じ意味の列挙型と同じ）
    /// </summary>
    public static class ixneliaEnum
    {
        /// <summary> データ区分 </summary>
        public enum DATATYPE
        {
            PLANDATA = 4    // 開始残高（AppLib.DATATYPE.STARTZAN）
        }

        /// <summary> 入出金区分 </summary>
        public enum NYUSHUKBN
        {
            NYUKIN = 0      // 入金（AppLib.NYUSHUKBN.NYUKIN）
        }
    }
}
