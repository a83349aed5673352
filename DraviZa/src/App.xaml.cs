/*
 * Sets up the Xamarin.Forms application. The constructor installs a handler that builds a crash
 * text from an exception and one level of inner exception, sends it to a remote crash-log service,
 * and pauses five seconds after a successful send. It then loads the XAML, sets the default
 * barcode scanner and shows the main page; the lifecycle hooks do nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using DraviZa.Modifications;
using DraviZa.Views;
using Globals;
using Pelrimex;
using Protocol.Data;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace DraviZa
{
    public partial class App : Application
    {

        protected override void OnStart()
        {

        }

        protected override void OnSleep() { }

        protected override void OnResume() { }

        public App()
        {
            UnhandledExceptions.OnHandledException = (exception) =>
            {
                var crashLog = new StringBuilder();
                crashLog.Append(exception.Message).Append(exception.StackTrace);
                var innerException = exception.InnerException;
                if (innerException != null)
                {
                    // Flattening collapses nested aggregates, so each leaf exception adds its
                    // message; inner exceptions add messages only, without stack traces.
                    if (innerException is AggregateException axception)
                        foreach (var aexceptions in axception.Flatten().InnerExceptions)
                            crashLog.Append(aexceptions.Message);
                    else
                        crashLog.Append(innerException.Message);
                }
                try
                {
                    // TimeZone keeps only the whole hours of the local UTC offset, so +05:30 is
                    // sent as 5.
                    AzureRemoteService.Azure.Client.RequestClientCrashLog(new CrashReport
                    {
                        CrashData = crashLog.ToString(),
                        TimeZone = (sbyte) DateTimeOffset.Now.Offset.Hours,
                        Account = Users.CarrierId,
                        User = Users.UserName
                    });
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    // A failed send is written to the console and skips the five-second pause.
                    return;
                }
                Thread.Sleep(5000);
            };
            InitializeComponent();
            
            // The shared default scanner is set before the main page is created.
            Globals.BarcodeScanners.StandardScanner = new Controls.Default.BarcodeScanner();
            MainPage = new MainPage();
        }
    }
}
