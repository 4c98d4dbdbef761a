/*
 * Holds the user-facing Japanese message texts as string constants, grouped by prefix into
 * information notices (INF), input or rule violations (EXC), yes/no confirmation questions (QUE)
 * and error reports (ERR), each numbered within its group. Some texts contain %1, %2 or %3 markers
 * and "\n" line breaks. Nothing here fills the markers, so code that shows such a text must
 * substitute them first.
 */
using System.Windows.Forms;

namespace SelroVo.Ixnelia.App.Common {
    /// <summary>
    /// With no access modifier the class is internal, so the constants are reachable only from
    /// within this assembly. Being const, their values are copied into each use site at compile
    /// time.
    /// </summary>
    class MsgConst {
        /// <summary>
        /// Information notices that report a finished operation, such as a save, deletion, backup
        /// or restore.
        /// </summary>
        public const string MSG_INF0001 = "正常に保存されました。";
        public const string MSG_INF0002 = "正常に削除されました。";
        public const string MSG_INF0003 = "バックアップが正常に終了しました。";
        public const string MSG_INF0004 = "復元処理が正常に終了しました。";
        public const string MSG_INF0005 = "ライセンスキーが登録されました。";
        public const string MSG_INF0006 = "";
        public const string MSG_INF0007 = "出力対象の入出金情報がありませんでした。";
        public const string MSG_INF0008 = "";
        public const string MSG_INF0009 = "";
        public const string MSG_INF0010 = "";
        /// <summary>
        /// The "\n\n" leaves one blank line between the title banner and the closing notice.
        /// </summary>
        public const string MSG_INF0011 = "★★ ～資金管理の い・ろ・は～Ｙｏｕ助ちゃん   ★★\n\n終了します。";
        public const string MSG_INF0012 = "すでにＹｏｕ助ちゃんが実行されています。";

        /// <summary>
        /// Validation messages that explain why an input or action was refused, rather than asking
        /// the user to choose.
        /// </summary>
        public const string MSG_EXC0001 = "正しい日付を入力してください。";
        public const string MSG_EXC0002 = "%1は必須です。\n必ず入力してください。";
        public const string MSG_EXC0003 = "この明細は、残高明細です。\n削除はできません。";
        public const string MSG_EXC0004 = "登録されている%1がありません。";
        public const string MSG_EXC0005 = "移動元の口座と移動先の口座が同じです。\n違う口座を選んでください。";
        public const string MSG_EXC0006 = "%1と%2が一致しません。";
        public const string MSG_EXC0007 = "%1は４桁で入力してください。";
        public const string MSG_EXC0008 = "%1が選択されていません。\n必ず選択してください。";
        public const string MSG_EXC0009 = "復元するには、バックアップをする必要があります。";
        public const string MSG_EXC0010 = "%1より前の情報は、表示できません。";
        public const string MSG_EXC0011 = "開始年月より後の年月を入力してください。";
        public const string MSG_EXC0012 = "%1より前は、指定できません。";
        /// <summary>
        /// %1 appears twice, so one substitution must replace both occurrences. For example, a
        /// field name given once fills both "start %1" and "end %1".
        /// </summary>
        public const string MSG_EXC0013 = "開始%1と終了%1の指定が不正です。\n大小関係を確認してください。";
        public const string MSG_EXC0014 = "何も変更されていません。";
        public const string MSG_EXC0015 = "指定した月が、くりかえす期間の中に含まれていません。\n指定した月・くりかえす期間を確認してください。";
        public const string MSG_EXC0016 = "%1より後は、指定できません。";
        public const string MSG_EXC0017 = "%1より後の情報は、表示できません。";
        public const string MSG_EXC0018 = "暗証番号が正しくありません。";
        public const string MSG_EXC0019 = "該当するものが見つかりませんでした。\n検索する文字を変えて、\nもう一度検索して見てください。";
        public const string MSG_EXC0020 = "記号「%1」は使用できません。";
        public const string MSG_EXC0021 = "表示されている情報が保存されていません。\n保存をしてから、%1の修正を行ってください。";
        public const string MSG_EXC0022 = "デモ版の為、%1件以上の登録はできません。";
        public const string MSG_EXC0023 = "入金または出金が指定されていません。\n前の画面に戻って、入金または出金を指定してください。";
        public const string MSG_EXC0024 = "くりかえす期間が指定されていない為、口座が表示できませんでした。\n前の画面に戻って、くりかえす期間を指定してください。";
        public const string MSG_EXC0025 = "使用不可の設定ができません。\n\nこの口座は、%1で使われています。\n%2で、確認してください。";
        public const string MSG_EXC0026 = "ここでは、前月末残高の修正はできません。\n前月の入出金を表示して、明細で調整してください。";
        public const string MSG_EXC0027 = "情報の変更設定ができません。\n\nこの口座は、%1で使われています。\n%2で、確認してください。";
        public const string MSG_EXC0028 = "使用不可の設定ができません。\n\n%1末の時点で残高が０円になっていません。\n%2で、確認してください。";
        public const string MSG_EXC0029 = "入力されたライセンスキーが不正です。";


        /// <summary>
        /// Confirmation questions phrased for a yes/no answer. For most of them, yes means go ahead
        /// with the action.
        /// </summary>
        public const string MSG_QUE0001 = "入力された金額が０円です。いいですか？";
        public const string MSG_QUE0002 = "表示されている情報が保存されていません。\n保存せず、このまま続行しますか？";
        /// <summary>
        /// Here "No" (いいえ) is the answer that keeps using the restricted demo, while yes leads to
        /// entering a license key.
        /// </summary>
        public const string MSG_QUE0003 = "★★このＹｏｕ助ちゃんは、【デモ版】です。★★\n\nライセンスキーを入力しますか？\n\nデモ版（制限有り）を使用する場合は、「いいえ」をクリックしてください。";
        public const string MSG_QUE0004 = "選択した明細を消します。いいですか？\n\n%1";
        public const string MSG_QUE0005 = "選択した情報を消します。いいですか？\n\n%1";
        public const string MSG_QUE0006 = "元の月に戻します。いいですか？\n\n%1 → %2";
        public const string MSG_QUE0007 = "入力した移動先の年月は、元の年月と同じです。いいですか？";
        public const string MSG_QUE0008 = "バックアップを実行します。いいですか？";
        public const string MSG_QUE0009 = "前回のバックアップした情報を復元します。いいですか？";
        /// <summary>
        /// The question is inverted because it asks whether to stop the restore. Yes cancels, and
        /// no proceeds with discarding the current data.
        /// </summary>
        public const string MSG_QUE0010 = "現在保存している情報は全て破棄されます。復元を止めますか？";
        public const string MSG_QUE0011 = "%1が何も指定されていません。いいですか？";
        public const string MSG_QUE0012 = "くりかえす期間が、%1より前から設定されています。いいですか？";
        public const string MSG_QUE0013 = "くりかえす期間が、%1より前から設定されています。\n入出金の明細に反映されるのは、%1からです。いいですか？\n\n＜注意＞【入出金の計画と登録】にて、金額確定済みの明細は変更されません。";
        public const string MSG_QUE0014 = "指定した%1で保存します。いいですか？\n\n%2";
        public const string MSG_QUE0015 = "指定した月に、くりかえす期間内に含まれない月が設定されています。\nいいですか？%1";
        public const string MSG_QUE0016 = "指定した口座は、くりかえす期間中に使用終了になります。\nくりかえす期間の終了年月を口座の使用終了年月にしますか？\n\n＜口座情報＞\n%1";
        public const string MSG_QUE0017 = "入力した%1を保存します。いいですか？\n\n%2";
        public const string MSG_QUE0018 = "%1入出金の情報を消します。いいですか？\n\n\u3000\u3000対象：%2までの明細\n\u3000\u3000\u3000※残高は変わりません。";
        public const string MSG_QUE0019 = "システムを入れた時の状態に戻します。\n保存されている内容は全て消されます。\n\nいいですか？";
        /// <summary>
        /// This is a second, inverted check after QUE0019: yes here aborts the reset to the
        /// installed state.
        /// </summary>
        public const string MSG_QUE0020 = "再度確認します\nシステムを入れた時の状態に戻します。\n保存されている内容は全て消されます。\n\n処理を中止しますか？";
        public const string MSG_QUE0021 = "選択した口座情報の使用をやめます。（解約）\nいいですか？\n\n※ 設定後、この口座は変更ができません。\n\n\n%1\n\n＜注意＞%2から反映されます";
        public const string MSG_QUE0022 = "再度確認します。\n選択した口座情報の使用をやめます。（解約）\n本当にいいですか？\n\n※ 設定後、この口座は変更ができません。\n\n\n%1\n\n＜注意＞%2から反映されます";
        public const string MSG_QUE0023 = "%1は必須です。\n\n%2を選択しますか？";
        public const string MSG_QUE0024 = "初期設定が完了していません。\n\u3000（%1が設定されていません。）\n\n設定せずに、このまま続行しますか？\n\n＜注意＞未設定の状態では、システム起動できません。";
        public const string MSG_QUE0025 = "★★ ～資金管理の い・ろ・は～Ｙｏｕ助ちゃん   ★★\n\n\u3000\u3000\u3000ソフト電池®の契約を行ってください。\n\n\u3000\u3000\u3000Ｙｏｕ助ちゃん詳細 Webページを開きますか？";
        public const string MSG_QUE0026 = "%1からＹｏｕ助ちゃんを開始します。いいですか？";
        public const string MSG_QUE0027 = "%1の%2が完了していません。\n処理を行わずに、このまま続行しますか？";
        public const string MSG_QUE0028 = "明細が入力途中です。\n入力途中の明細も一緒に保存しますか？\n\n＜注意＞「いいえ」の場合、入力途中の内容は破棄されます。";
        public const string MSG_QUE0029 = "明細が入力途中です。\n保存せず、このまま続行しますか？";
        /// <summary>
        /// Takes three markers, with %3 on its own line set off by breaks so the amounts to check
        /// stand apart.
        /// </summary>
        public const string MSG_QUE0030 = "%1の%2を行います。\n金額を確認してください\n\n%3\nこれでいいですか？";
        public const string MSG_QUE0031 = "";
        public const string MSG_QUE0032 = "";
        public const string MSG_QUE0033 = "";
        public const string MSG_QUE0034 = "";
        public const string MSG_QUE0035 = "お客様ご紹介コードが入力されていません。\nいいですか？";
        public const string MSG_QUE0036 = "お客様ご紹介コードは 【 %1 】 です。\nいいですか？";


        /// <summary>
        /// Error reports. ERR0001 puts the error detail given for %1 after a heading on its own
        /// line.
        /// </summary>
        public const string MSG_ERR0001 = "エラーが発生しました！！\n\n＜エラー内容＞\n%1";
        public const string MSG_ERR0002 = "処理が異常終了しました！！";
        public const string MSG_ERR0003 = "初期設定が完了していません！！\n%1を終了します。";
    }
}
