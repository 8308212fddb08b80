/*
 * Starts the map window on an STA thread and sends any exception left uncaught on the UI thread to
 * one handler, which writes the current list to critical.lst, shows the message and ends the
 * program.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace reitaisai6map
{
    static class Program
    {
        private static Form1 mainForm;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The handler only fires while Run's message loop is going, and mainForm is set before
            // that loop starts.
            Application.ThreadException += new ThreadExceptionEventHandler(Program.Application_ThreadException);
            Program.mainForm = new Form1();
            Application.Run(Program.mainForm);
        }

        /// <summary>
        /// UIスレッドで捕捉されなかった例外です。リストを critical.lst に書き出してから終了します。
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Program.mainForm.ForceWriteOnCritical("critical.lst");
            MessageBox.Show(e.Exception.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
        }
    }
}
