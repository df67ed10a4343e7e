namespace Core
{
    #region Using Directives

    using Core.Lib.App;
    using Core.Lib.Utils.Helpers;

    #endregion Using Directives

    /// <summary>Information shared by the whole program.</summary>
    public static class GlobalInfo
    {
        /// <summary>Gets or sets the program's information.</summary>
        public static ProgramInfo Info { get; set; }

        /// <summary>Gets the arguments the program was started with.</summary>
        public static StartUpArgs Args { get; } = new StartUpArgs();
    }
}

namespace Core.Lib.App
{
    /// <summary>Information about the running program.</summary>
    public class ProgramInfo
    {
    }
}

namespace Core.Lib.Interface
{
    /// <summary>How the application is deployed.</summary>
    public enum ApplicationDeployType
    {
        /// <summary>A restricted deployment.</summary>
        Restricted,
    }

    /// <summary>How the deploy type is displayed.</summary>
    public enum ApplicationDeployTypeDisplayFormat
    {
        /// <summary>Not displayed.</summary>
        NotVisible,
    }
}

namespace Core.Lib.Utils
{
    /// <summary>The kinds of connection.</summary>
    public enum ConnectionEnum
    {
        /// <summary>Working offline.</summary>
        Offline,

        /// <summary>A new simulation.</summary>
        NewSimulation,
    }

    /// <summary>The versions of the program a user has.</summary>
    public enum DriveUserVersion
    {
        /// <summary>The content version.</summary>
        Content,
    }
}

namespace Core.Lib.Utils.Helpers
{
    #region Using Directives

    using System;

    #endregion Using Directives

    /// <summary>The arguments the program was started with.</summary>
    public class StartUpArgs
    {
        /// <summary>Gets the automation builder's arguments, active when the command line has any.</summary>
        public AutomationBuilderStartUpArgs ABStartUpArgs { get; } =
            new AutomationBuilderStartUpArgs { IsActive = Environment.GetCommandLineArgs().Length > 1 };

        /// <summary>Switches the automation builder's start-up arguments off.</summary>
        public void DisableAutomationBuilderStartupUpArgs()
        {
            this.ABStartUpArgs.IsActive = false;
        }
    }

    /// <summary>The start-up arguments of the automation builder.</summary>
    public class AutomationBuilderStartUpArgs
    {
        /// <summary>Gets or sets a value indicating whether they are active.</summary>
        public bool IsActive { get; set; }
    }
}

namespace Core.Services
{
    #region Using Directives

    using Core.Lib.Utils;
    using System.Windows;

    #endregion Using Directives

    /// <summary>Asks how to connect.</summary>
    public interface IConnectionTypeSelector
    {
        /// <summary>Gets the version.</summary>
        DriveUserVersion Version { get; }

        /// <summary>Selects the connection.</summary>
        ConnectionEnum SelectConnection(Window parent);
    }

    /// <summary>The core's settings.</summary>
    public interface ICoreSettings
    {
        /// <summary>Gets or sets a value indicating whether this is the first run.</summary>
        bool FirstTime { get; set; }

        /// <summary>Saves the settings.</summary>
        void Save();
    }
}

namespace Core.Properties
{
    #region Using Directives

    using Core.Services;
    using System.Configuration;

    #endregion Using Directives

    /// <summary>The core's settings, kept between runs.</summary>
    public sealed class Settings : ApplicationSettingsBase, ICoreSettings
    {
        /// <summary>Gets the settings.</summary>
        public static Settings Default { get; } = new Settings();

        /// <summary>Gets or sets a value indicating whether this is the first run.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool FirstTime
        {
            get { return (bool)this["FirstTime"]; }
            set { this["FirstTime"] = value; }
        }
    }
}
