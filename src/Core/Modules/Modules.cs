// Past the workspace loader, the modules of the catalog belong to the larger program: nothing here
// says what they do, so each is an EmptyModule, whose Initialize does nothing.
namespace Core.Modules
{
    #region Using Directives

    using Core.Services;
    using Microsoft.Practices.Prism.Modularity;
    using System.Windows;

    #endregion Using Directives

    /// <summary>Initialized after every other module: asks how to connect and shows the connection.</summary>
    public class WorkSpaceLoaderModule : IModule
    {
        private readonly IConnectionTypeSelector connectionTypeSelector;

        /// <summary>Takes the connection type selector.</summary>
        public WorkSpaceLoaderModule(IConnectionTypeSelector connectionTypeSelector)
        {
            this.connectionTypeSelector = connectionTypeSelector;
        }

        /// <summary>Selects the connection and shows it in the main window.</summary>
        public void Initialize()
        {
            Window mainWindow = Application.Current.MainWindow;
            mainWindow.Content = this.connectionTypeSelector.SelectConnection(mainWindow).ToString();
        }
    }

    /// <summary>A module whose feature belongs to the larger program.</summary>
    public abstract class EmptyModule : IModule
    {
        /// <summary>Does nothing here.</summary>
        public void Initialize()
        {
        }
    }

    namespace OpcServer
    {
        /// <summary>The OPC server module.</summary>
        public class OpcServerModule : EmptyModule
        {
        }
    }

    namespace DriveNavigation
    {
        /// <summary>The drive navigation module.</summary>
        public class DriveNavigationModule : EmptyModule
        {
        }
    }

    namespace Menubar
    {
        /// <summary>The menu bar module.</summary>
        public class MenubarModule : EmptyModule
        {
        }
    }

    namespace DriveControlPanel
    {
        /// <summary>The drive control panel module.</summary>
        public class DriveControlPanelModule : EmptyModule
        {
        }
    }

    namespace DriveControlToolbar
    {
        /// <summary>The drive control toolbar module.</summary>
        public class DriveControlToolbarModule : EmptyModule
        {
        }
    }

    namespace WindowManager
    {
        /// <summary>The window manager module.</summary>
        public class WindowManagerModule : EmptyModule
        {
        }
    }

    namespace WorkSpace
    {
        /// <summary>The workspace module.</summary>
        public class WorkSpaceModule : EmptyModule
        {
        }
    }

    namespace StatusWindow
    {
        /// <summary>The drive status window module.</summary>
        public class DriveStatusModule : EmptyModule
        {
        }
    }

    namespace CustomParameterBrowser
    {
        /// <summary>The custom parameter browser module.</summary>
        public class CustomParameterBrowserModule : EmptyModule
        {
        }
    }

    namespace Monitor
    {
        /// <summary>The monitor module.</summary>
        public class MonitorModule : EmptyModule
        {
        }
    }

    namespace HelpAbout
    {
        /// <summary>The help and about module.</summary>
        public class HelpAboutModule : EmptyModule
        {
        }
    }

    namespace FaultLogger
    {
        /// <summary>The fault logger module.</summary>
        public class FaultLoggerModule : EmptyModule
        {
        }
    }

    namespace ParameterBrowser
    {
        /// <summary>The parameter browser module.</summary>
        public class ParameterBrowserModuleV2 : EmptyModule
        {
        }
    }

    namespace Repository
    {
        /// <summary>The repository module.</summary>
        public class RepositoryModule : EmptyModule
        {
        }
    }

    namespace BackupRestore
    {
        /// <summary>The backup and restore module.</summary>
        public class BackupRestoreEntryModule : EmptyModule
        {
        }
    }

    namespace DrivesInstalledBase
    {
        /// <summary>The installed base of drives module.</summary>
        public class DrivesInstalledBaseModule : EmptyModule
        {
        }
    }

    namespace StartupSenderService
    {
        /// <summary>The start-up sender service module.</summary>
        public class StartupSenderServiceModule : EmptyModule
        {
        }
    }
}
