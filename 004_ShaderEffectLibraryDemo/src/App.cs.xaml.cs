/*
 * Starts a WPF application: Main creates the App, sets its startup window through
 * InitializeComponent, then runs the message loop until the application shuts down.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace TalroBex
{
    public class App : System.Windows.Application // This class is the application-specific subclass of Application.
    {
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent() {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }
        
        /// <summary>
        /// 应用程序的入口点。
        /// </summary>
        [STAThread()]
        [System.Diagnostics.DebuggerNonUserCode()]
        public static void Main() {
            TalroBex.App app = new TalroBex.App();
            // This must come before Run, so StartupUri is already set when the loop starts and
            // opens the first window.
            app.InitializeComponent();
            app.Run();
        }
    }
}
