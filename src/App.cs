namespace Apps.EntryLevel
{
    #region Using Directives

    using System;
    using System.Windows;

    #endregion Using Directives

    /// <summary>The application: its start runs the bootstrapper.</summary>
    public class App : Application
    {
        /// <summary>Starts the program.</summary>
        [STAThread]
        public static void Main()
        {
            new App().Run();
        }

        /// <summary>Runs the bootstrapper.</summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new Bootstrapper().Run();
        }
    }
}
