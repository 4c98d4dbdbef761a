/*
 * Holds fixed Japanese texts for the version update log in the nested Update class; as const
 * fields their values are copied into each calling assembly at build time, so a changed text needs
 * its callers rebuilt.
 */
namespace SelroVo.Ixnelia.App.Common
{
    /// <summary>
    /// メッセージ定数 (バージョンチェック用)
    /// </summary>
    internal class MsgConst
    {
        /// <summary>
        /// バージョンアップのログに出力する文言。%1 は呼び出し側で置き換える。
        /// </summary>
        internal class Update
        {
            public const string MSG_INF0001 = "バージョンアップを開始しました。";
            public const string MSG_INF0002 = "バージョンアップを終了しました。";
            /// <summary>
            /// Only this text and MSG_INF0006 carry the %1 placeholder.
            /// </summary>
            public const string MSG_INF0004 = "対象バージョンは%1です。";
            public const string MSG_INF0005 = "インストーラを起動します。";
            public const string MSG_INF0006 = "%1に更新結果を記録しました。";
            public const string MSG_INF0007 = "バージョンアップは正常終了しませんでした。";
            public const string MSG_INF0008 = "インストールの開始前に中止されました。";
            public const string MSG_INF0009 = "インストールの準備中に致命的なエラーが発生しました。";
            public const string MSG_INF0010 = "インストール中に致命的なエラーが発生しました。";
            public const string MSG_INF0011 = "インストール中に中止されました。";
            public const string MSG_INF0012 = "インストーラが強制終了されました。";
            public const string MSG_INF0013 = "システムコード正常終了";
        }
    }
}
