/*
 * Lets only one copy of the program run at a time: if another process with the same name exists,
 * its main window is restored and brought to the front, and this launch exits. Otherwise the UI
 * culture sets Common.g_OsType before visual styles are configured and FrmMain runs.
 */
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;	// カルチャー対応
using System;

namespace XA_PB4
{
    static class StartUp
    {
        #region 2重起動チェック処理関連
        /// <summary>
        /// Win32 show command that restores a minimized or maximized window.
        /// </summary>
        const int SW_NORMAL = 1;

        [STAThread]
        static void Main()
        {
            if (ShowPrevProcess() == true)
            {
                return;
            }

            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // An exact name match is needed, so a bare "ja" culture gives 1.
            if (ci.Name == "ja-JP")
            {
                Common.g_OsType = 0;    //言語＞日本語
            }
            else
            {
                Common.g_OsType = 1;    // 言語＞日本語以外（海外）
            }

            Application.EnableVisualStyles();
            // This must come before any window is created, which is why it precedes
            // Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
            return;
        }

        /// <summary>
        /// このアプリケーションの前のプロセスがあれば、そのプロセスをアクティブにする
        /// </summary>
        /// <returns>前のプロセスがあった時は、True</returns>
        public static bool ShowPrevProcess()
        {
            //現在のプロセスを取得
            Process cprs = Process.GetCurrentProcess();

            //現在のプロセスプロセス名と同じ
            //プロセスを配列で取得
            Process[] ps = Process.GetProcessesByName(cprs.ProcessName);

            //同じプロセスが複数起動しているか調べる
            foreach (Process p in ps)
            {
                // The array includes this process, so it is skipped by Id, and the first other
                // match is used.
                if (p.Id != cprs.Id)
                {
                    //タスクバーを元に戻す
                    Win32Api.ShowWindow(p.MainWindowHandle, SW_NORMAL);
                    //前面へ移動
                    Win32Api.SetForegroundWindow(p.MainWindowHandle);
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
