namespace Core.Utils.Modularity
{
    #region Using Directives

    using Core.Lib.Interface;
    using Core.Properties;
    using Core.Services;
    using Core.UserControls.Dialogs;
    using Microsoft.Practices.Prism.Modularity;
    using Microsoft.Practices.Prism.UnityExtensions;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Windows;
    using Unity;

    #endregion Using Directives

    /// <summary>The bootstrapper that every application of the program derives from.</summary>
    public abstract class BaseBootstrapper : UnityBootstrapper
    {
        /// <summary>Gets the name of the folder of the external modules.</summary>
        protected const string ModulesPath = "Modules";

        /// <summary>Gets the path to the Adobe reader for the PDF help file.</summary>
        protected abstract string AdobeReaderInstallPath { get; }

        /// <summary>Gets the application's title.</summary>
        protected abstract string AppTitle { get; }

        /// <summary>Gets the deploy type.</summary>
        protected abstract ApplicationDeployType DeployType { get; }

        /// <summary>Gets the display format.</summary>
        protected abstract ApplicationDeployTypeDisplayFormat DisplayFormat { get; }

        /// <summary>Gets the device version.</summary>
        protected abstract string RCVersion { get; }

        /// <summary>Gets the polling interval.</summary>
        protected abstract int PollingInterval { get; }

        /// <summary>Registers the core's settings and dialogs.</summary>
        protected override void ConfigureContainer()
        {
            this.Container.RegisterInstance<ICoreSettings>(Settings.Default);
            this.Container.RegisterType<IFirstTimeDialog, FirstTimeDialog>();
            this.Container.RegisterType<IConnectionSelectionDialog, ConnectionSelectionDialog>();
            this.Container.RegisterType<IConnectionDialogViewModel, ConnectionDialogViewModel>();
            this.Container.RegisterType<IAdvertisingDialog, AdvertisingDialog>();
        }

        /// <summary>Creates the main window.</summary>
        protected override DependencyObject CreateShell()
        {
            return new Window { Title = this.AppTitle };
        }

        /// <summary>Makes the shell the main window and shows it.</summary>
        protected override void InitializeShell()
        {
            Application.Current.MainWindow = (Window)this.Shell;
            Application.Current.MainWindow.Show();
        }

        /// <summary>Adds the modules of the assemblies in a folder to the catalog and the list.</summary>
        protected void LoadExternalModules(ref ModuleCatalog catalog, ref List<string> moduleNames, string path)
        {
            if (!Directory.Exists(path))
            {
                return;
            }

            foreach (string file in Directory.GetFiles(path, "*.dll"))
            {
                foreach (Type type in Assembly.LoadFrom(file).GetExportedTypes())
                {
                    if (!type.IsAbstract && typeof(IModule).IsAssignableFrom(type))
                    {
                        catalog.AddModule(type);
                        moduleNames.Add(type.Name);
                    }
                }
            }
        }
    }
}
