// 更新サーバーの代わり (stand-in): VerChk.xml の FtpSite が指すサーバー。
// 指定フォルダのファイル (chkver_new と更新ファイル setup.exe) を 127.0.0.1 の HTTP で配る。
using System;
using System.IO;
using System.Net;

namespace SelroVo.Stubs.UpdateServer
{
    /// <summary>
    /// 更新サーバー (stand-in)
    /// </summary>
    internal static class Program
    {
        #region Main

        /// <summary>
        /// フォルダを HTTP で配ります。終了は Ctrl+C。<para />
        /// 引数: [配るフォルダ (既定: この exe のフォルダ)] [URL (既定: http://127.0.0.1:8765/)]
        /// </summary>
        static void Main(string[] args)
        {
            string root = args.Length > 0 ? Path.GetFullPath(args[0]) : AppDomain.CurrentDomain.BaseDirectory;
            string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:8765/";

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Serving " + root + " at " + prefix);

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                //URL の最後の名前だけを見て、フォルダ直下のファイルを返す
                string path = Path.Combine(root, Path.GetFileName(Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath)));
                if (File.Exists(path))
                {
                    byte[] data = File.ReadAllBytes(path);
                    ctx.Response.ContentLength64 = data.Length;
                    ctx.Response.OutputStream.Write(data, 0, data.Length);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
                Console.WriteLine(ctx.Response.StatusCode + " " + ctx.Request.Url.AbsolutePath);
                ctx.Response.Close();
            }
        }

        #endregion
    }
}
