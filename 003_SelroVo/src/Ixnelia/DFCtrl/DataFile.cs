/*
 * Saves and loads typed tables as XML files under the Data folder, with month files in a year
 * subfolder. Read and Write both follow Common.SetEncrypt and wrap the file stream in an AES
 * CryptoStream from CreateCipher, so a file can only be read back with the setting it was written
 * with. Write replaces the whole file.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// データファイル入出力。テーブルをXMLでDataフォルダに保存する
    /// （Common.SetEncryptがtrueの時は暗号化する）。
    /// </summary>
    internal static class DataFile
    {
        #region 定数

        // 暗号化の鍵・初期化ベクタの元になる文字列
        private const string CIPHER_KEY = "SelroVo.Ixnelia.DFCtrl.DataFile.Key";
        /// <summary>
        /// CreateCipher hashes both strings, so changing either one makes files already written
        /// with encryption unreadable.
        /// </summary>
        private const string CIPHER_IV = "SelroVo.Ixnelia.DFCtrl.DataFile.IV";

        #endregion

        #region パス取得

        /// <summary>
        /// Dataフォルダ直下のファイルのパス（マスタ類）
        /// </summary>
        internal static string GetPath(string name)
        {
            return Common.GetSystemPath(Common.PATHTYPE.Data) + name + ".xml";
        }

        /// <summary>
        /// 月データのパス（Data\yyyy\name_yyyymm.xml）
        /// </summary>
        internal static string GetMonthPath(string name, string yyyymm)
        {
            // The first four characters of yyyymm name the year folder:
            // GetMonthPath("NYUSHUD_TRN", "202404") gives Data\2024\NYUSHUD_TRN_202404.xml. A
            // value shorter than four characters makes Substring throw.
            string folder = Path.Combine(Common.GetSystemPath(Common.PATHTYPE.Data), yyyymm.Substring(0, 4));
            return Path.Combine(folder, name + "_" + yyyymm + ".xml");
        }

        #endregion

        #region 読込・書込

        /// <summary>
        /// ファイルの内容をテーブルに読み込む（ファイルが無ければ空のまま）
        /// </summary>
        internal static void Read(DataTable table, string path)
        {
            // A missing file is not an error; the caller gets the table with no rows.
            if (!File.Exists(path))
            {
                return;
            }

            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                if (Common.SetEncrypt)
                {
                    using (SymmetricAlgorithm cipher = CreateCipher())
                    using (CryptoStream cs = new CryptoStream(fs, cipher.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        table.ReadXml(cs);
                    }
                }
                else
                {
                    table.ReadXml(fs);
                }
            }
            // Marks the loaded rows as Unchanged, so a later Delete followed by AcceptChanges
            // removes them outright.
            table.AcceptChanges();
        }

        /// <summary>
        /// 暗号化せずに保存されたファイルを読み込む（出荷されたマスタ）
        /// </summary>
        internal static void ReadPlain(DataTable table, string path)
        {
            // Ignores SetEncrypt and does not check for the file, so a missing file makes ReadXml
            // throw.
            table.ReadXml(path);
            table.AcceptChanges();
        }

        /// <summary>
        /// テーブルの内容でファイルを置き換える
        /// </summary>
        internal static void Write(DataTable table, string path)
        {
            // Needed for month files, whose year folder may not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));

            // FileMode.Create truncates an existing file, so afterwards the file holds only what
            // the table holds now.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                if (Common.SetEncrypt)
                {
                    using (SymmetricAlgorithm cipher = CreateCipher())
                    using (CryptoStream cs = new CryptoStream(fs, cipher.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        // IgnoreSchema writes rows only, so reading relies on the columns that the
                        // typed table's constructor defines. Disposing the CryptoStream before the
                        // FileStream writes the final padded block.
                        table.WriteXml(cs, XmlWriteMode.IgnoreSchema);
                    }
                }
                else
                {
                    table.WriteXml(fs, XmlWriteMode.IgnoreSchema);
                }
            }
        }

        #endregion

        #region 行の複写

        /// <summary>
        /// 同じ名前の列の値を複写する（DBNullは複写しない）
        /// </summary>
        internal static void CopyValues(DataRow source, DataRow target)
        {
            // Walks the target's columns and skips names the source lacks and any DBNull values,
            // so those target columns keep their current or default values.
            foreach (DataColumn col in target.Table.Columns)
            {
                if (!source.Table.Columns.Contains(col.ColumnName))
                {
                    continue;
                }
                object value = source[col.ColumnName];
                if (value != DBNull.Value)
                {
                    target[col] = value;
                }
            }
        }

        /// <summary>
        /// 列を追加する（既定値つき）
        /// </summary>
        internal static DataColumn AddColumn(DataTable table, string name, Type type, object defaultValue)
        {
            DataColumn col = table.Columns.Add(name, type);
            // The default fills every new row, so typed getters that unbox a column do not meet
            // DBNull on rows made by NewRow.
            col.DefaultValue = defaultValue;
            return col;
        }

        #endregion

        #region 暗号化

        /// <summary>
        /// 暗号化に使う共通鍵暗号（AES）を作成する
        /// </summary>
        private static SymmetricAlgorithm CreateCipher()
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(CIPHER_KEY));
                // AES blocks are 128 bits, so the IV takes the first 16 of the 32 hash bytes. The
                // 32-byte key selects AES-256. Both are the same on every call, so encryption and
                // decryption match.
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(sha.ComputeHash(Encoding.UTF8.GetBytes(CIPHER_IV)), iv, iv.Length);
                aes.IV = iv;
            }
            return aes;
        }

        #endregion
    }
}
