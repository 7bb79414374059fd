using System;
using System.Data;
using System.Windows.Forms;
using PelsaTor.Common;
using System.Diagnostics;
using System.Threading;
using System.Globalization;

namespace PelsaTor.Presentation
{
    static class Program
    {
        private static WindowsMessenger DcpMessenger = null;

        [STAThread]
        static void Main(string[] args)
        {
            try
                {                                        
                #if !DEBUG
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                #endif
                

                bool createdNew = false;
                SMTraceUtility.Info((int)SMTraceLevel.Level1, "Trying to aquire mutex (DCP).");
                using (Mutex mutex = new Mutex(true, @"Local\Torritix.ControlPoint", out createdNew))
                    {
                    if (createdNew)
                        {
                        SMTraceUtility.Info((int)SMTraceLevel.Level1, "Launching DCP");
                            
                        // Should we start with the form visible?
                        bool startVisible = false;

                        if ((args.Length > 0) &&
                            (args[0].ToLower() == "-show"))
                            startVisible = true;

                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);

                        CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                        if (Properties.Settings.Default.CustomCulture.ToLower() != "default")
                            {
                            try
                                {
                                currentCulture = new CultureInfo(Properties.Settings.Default.CustomCulture);
                                }
                            catch(Exception ex)
                                {
                                SMTraceUtility.Info((int)SMTraceLevel.Level1, String.Format("Failed to apply custom culture '{0}'. Exception : {1}", Properties.Settings.Default.CustomCulture, SMTraceUtility.FormatException(ex)));
                                }
                            }
                        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;

                        FormMain mainform = new FormMain(startVisible);

                        DcpMessenger = new WindowsMessenger("DCP_MESSAGE_SERVER", mainform.WndProcessor);

                        Application.Run(mainform);
                        }
                    else
                        {
                        WindowsMessenger.SendMessage("DCP_MESSAGE_SERVER", (uint)ServiceMessages.SHOW_DCP_WINDOW, 0, 0);
                        SMTraceUtility.Info((int)SMTraceLevel.Level1, "Another DCP process already launched. ");
                        }
                    }
                }
            catch (Exception except)
                {
                string strError = string.Format("Unhandled exception!\n{0}\nInner Exception:\n{1}\nStack trace:\n{2}", except.Message, except.InnerException != null ? except.InnerException.Message : string.Empty, except.StackTrace);
                SMTraceUtility.Trace((int)SMTraceLevel.Level1, strError);
                MessageBox.Show(strError);
                }
            finally
                {
                #if !DEBUG
                    AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                #endif

                SMTraceUtility.Info((int)SMTraceLevel.Level3, "Exiting Torritix.ControlPoint");
                SMTraceUtility.Stop();
                }
        }

        private static bool ArHeEnabled() 
            {
            return true;
            }

        #region Exception Handling

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            SMTraceUtility.Trace((int)SMTraceLevel.Level0, (Exception)e.ExceptionObject);
            MessageBox.Show(SR.GetString("DCP_ApplicationError"), SR.GetString("DCP_ApplicationError_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        #endregion // Exception Handling
    }
}
