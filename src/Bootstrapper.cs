/*
 * Sets up the entry-level application on the shared bootstrapper base. Fixed properties supply its
 * title, deploy type and display format, and others pass through values read from application
 * settings. ConfigureContainer installs the global info object and a single connection selector
 * before the base container setup runs. CreateModuleCatalog builds the Prism module catalog,
 * declaring each built-in module with the names of the modules it depends on, then adds modules
 * found in the modules folder next to the executable. Finally it adds a workspace loader module
 * that depends on every module collected along the way.
 */
namespace Apps.EntryLevel
{
    #region Using Directives

    using Core;
    using Core.Lib.Interface;
    using Core.Lib.Utils.Helpers;
    using Core.Modules;
    using Core.Modules.BackupRestore;
    using Core.Modules.CustomParameterBrowser;
    using Core.Modules.DrivesInstalledBase;
    using Core.Modules.DriveControlPanel;
    using Core.Modules.DriveControlToolbar;
    using Core.Modules.DriveNavigation;
    using Core.Modules.FaultLogger;
    using Core.Modules.HelpAbout;
    using Core.Modules.Menubar;
    using Core.Modules.Monitor;
    using Core.Modules.OpcServer;
    using Core.Modules.ParameterBrowser;
    using Core.Modules.Repository;
    using Core.Modules.StartupSenderService;
    using Core.Modules.StatusWindow;
    using Core.Modules.WindowManager;
    using Core.Modules.WorkSpace;
    using Core.Services;
    using Core.Utils.Modularity;
    using Microsoft.Practices.Prism.Modularity;
    using Unity;
    using Unity.Lifetime;
    using Properties;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Abstractions;
    using System.Reflection;
    using System.Windows;

    #endregion Using Directives

    /// <summary>
    /// Special bootstrapper which uses Prism and Unity.
    /// </summary>
    internal class Bootstrapper : BaseBootstrapper
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Bootstrapper"/> class.
        /// </summary>
        public Bootstrapper()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the path to the Adobe reader for the PDF help file.
        /// </summary>
        protected override string AdobeReaderInstallPath
        {
            get { return (Settings.Default.AdobeReaderInstallPath); }
        }

        /// <summary>
        /// Gets the application's title.
        /// </summary>
        protected override string AppTitle
        {
            get { return (Resources.Settings.ApplicationName); }
        }

        /// <summary>
        /// Gets the deploy type.
        /// </summary>
        protected override ApplicationDeployType DeployType
        {
            // Fixed value: this build always reports the restricted deploy type, and the next
            // property keeps its display hidden.
            get { return ApplicationDeployType.Restricted; }
        }

        /// <summary>
        /// Gets the display format.
        /// </summary>
        protected override ApplicationDeployTypeDisplayFormat DisplayFormat
        {
            get { return ApplicationDeployTypeDisplayFormat.NotVisible; }
        }

        /// <summary>
        /// Gets the device version.
        /// </summary>
        protected override string RCVersion
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Gets the polling intervall.
        /// </summary>
        protected override int PollingInterval
        {
            // The setting is named PollingIntervall and is passed through unchanged, with no range
            // check.
            get { return (Settings.Default.PollingIntervall); }
        }

        #endregion Properties

        #region protected Methods

        /// <summary>
        /// Configures the container.
        /// </summary>
        protected override void ConfigureContainer()
        {
            // The global info object and the connection selector are set up before the base
            // configuration runs, so they are already in place for anything it registers or
            // resolves.
            GlobalInfo.Info = new EntryGlobalInfo();

            // ContainerControlledLifetimeManager makes Unity hand out one shared
            // ConnectionTypeSelector per container; its constructor arguments, the container and
            // the core settings, are resolved when it is first created.
            Container.RegisterType<IConnectionTypeSelector, ConnectionTypeSelector>(new ContainerControlledLifetimeManager());

            base.ConfigureContainer();
        }

        /// <summary>
        /// Creates the module catalog.
        /// </summary>
        /// <returns>
        /// The and instance of the <see cref="IModuleCatalog" /> interface.
        /// </returns>
        protected override IModuleCatalog CreateModuleCatalog()
        {
            // workSpaceModules collects the name of every module added to the catalog, so the
            // workspace loader added last can depend on all of them.
            ModuleCatalog toReturn = new ModuleCatalog();
            List<String> workSpaceModules = new List<String>();

            toReturn.AddModule(typeof(OpcServerModule));
            workSpaceModules.Add(typeof(OpcServerModule).Name);

            // The extra arguments are names of the modules this one depends on. Prism orders
            // initialization by these names rather than by the order of AddModule calls, which is
            // why WorkSpaceModule can be named here before it is added. A name without a matching
            // catalog entry makes catalog validation fail.
            toReturn.AddModule(typeof(DriveNavigationModule),
                typeof(WorkSpaceModule).Name,
                typeof(MenubarModule).Name);
            workSpaceModules.Add(typeof(DriveNavigationModule).Name);

            toReturn.AddModule(typeof(MenubarModule),
                typeof(OpcServerModule).Name);
            workSpaceModules.Add(typeof(MenubarModule).Name);

            toReturn.AddModule(typeof(DriveControlPanelModule),
                typeof(OpcServerModule).Name);
            workSpaceModules.Add(typeof(DriveControlPanelModule).Name);

            toReturn.AddModule(typeof(DriveControlToolbarModule),
                typeof(OpcServerModule).Name);
            workSpaceModules.Add(typeof(DriveControlToolbarModule).Name);

            toReturn.AddModule(typeof(WindowManagerModule),
                typeof(MenubarModule).Name);
            workSpaceModules.Add(typeof(WindowManagerModule).Name);

            toReturn.AddModule(typeof(WorkSpaceModule),
                typeof(WindowManagerModule).Name,
                typeof(MenubarModule).Name);
            workSpaceModules.Add(typeof(WorkSpaceModule).Name);

            toReturn.AddModule(typeof(DriveStatusModule));
            workSpaceModules.Add(typeof(DriveStatusModule).Name);

            toReturn.AddModule(typeof(CustomParameterBrowserModule));
            workSpaceModules.Add(typeof(CustomParameterBrowserModule).Name);

            toReturn.AddModule(typeof(MonitorModule),
                typeof(OpcServerModule).Name,
                typeof(WorkSpaceModule).Name,
                typeof(MenubarModule).Name);
            workSpaceModules.Add(typeof(MonitorModule).Name);

            toReturn.AddModule(typeof(HelpAboutModule));
            workSpaceModules.Add(typeof(HelpAboutModule).Name);

            toReturn.AddModule(typeof(FaultLoggerModule),
                typeof(MenubarModule).Name,
                typeof(WindowManagerModule).Name);
            workSpaceModules.Add(typeof(FaultLoggerModule).Name);

            // Depends on RepositoryModule, which is only added below; as with the other
            // dependencies, this order works because Prism resolves the names across the whole
            // catalog.
            toReturn.AddModule(typeof(ParameterBrowserModuleV2),
                typeof(DriveNavigationModule).Name,
                typeof(RepositoryModule).Name);
            workSpaceModules.Add(typeof(ParameterBrowserModuleV2).Name);

            toReturn.AddModule(typeof(RepositoryModule),
                typeof(OpcServerModule).Name);
            workSpaceModules.Add(typeof(RepositoryModule).Name);

            toReturn.AddModule(typeof(BackupRestoreEntryModule),
                typeof(DriveNavigationModule).Name);
            workSpaceModules.Add(typeof(BackupRestoreEntryModule).Name);

            toReturn.AddModule(typeof(DrivesInstalledBaseModule),
                typeof(WindowManagerModule).Name,
                typeof(MenubarModule).Name);
            workSpaceModules.Add(typeof(DrivesInstalledBaseModule).Name);

            toReturn.AddModule(typeof(StartupSenderServiceModule));
            workSpaceModules.Add(typeof(StartupSenderServiceModule).Name);

            // External modules are looked up in ModulesPath under the directory holding the
            // executing assembly. The catalog and the name list are passed by ref, so whatever the
            // call leaves in workSpaceModules becomes part of the loader's dependencies.
            LoadExternalModules(ref toReturn,
                ref workSpaceModules,
                Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName,
                    ModulesPath));

            // Added last so its dependency array includes both built-in and external module names;
            // WorkSpaceLoaderModule is therefore initialized only after every listed module. Its
            // own name is not in the list, so it does not depend on itself.
            toReturn.AddModule(typeof(WorkSpaceLoaderModule),
                workSpaceModules.ToArray());

            return toReturn;
        }
        #endregion protected Methods
    }
}
