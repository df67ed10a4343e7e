namespace Apps.EntryLevel.Tests
{
    #region Using Directives

    using Core.Modules;
    using Core.Modules.ParameterBrowser;
    using Core.Modules.Repository;
    using Microsoft.Practices.Prism.Modularity;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Xunit;

    #endregion Using Directives

    /// <summary>The module catalog that the bootstrapper builds at the start.</summary>
    public class BootstrapperTests
    {
        /// <summary>Every module comes after the modules it names, the workspace loader last.</summary>
        [Fact]
        public void CatalogInitializesEachModuleAfterItsDependencies()
        {
            IList<Type> order = new CatalogBootstrapper().Order();

            Assert.Equal(18, order.Count);
            Assert.True(order.IndexOf(typeof(RepositoryModule)) < order.IndexOf(typeof(ParameterBrowserModuleV2)));
            Assert.Equal(typeof(WorkSpaceLoaderModule), order[17]);
        }

        /// <summary>A module in the Modules folder beside the executable is awaited by the workspace loader.</summary>
        [Fact]
        public void ExternalModulesAreAddedBeforeTheWorkspaceLoader()
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(Bootstrapper).Assembly.Location), "Modules");
            Directory.CreateDirectory(folder);
            try
            {
                File.Copy(typeof(ExternalModule).Assembly.Location, Path.Combine(folder, "External.dll"));
                IList<Type> order = new CatalogBootstrapper().Order();

                Assert.Equal(nameof(ExternalModule), order[17].Name);
                Assert.Equal(typeof(WorkSpaceLoaderModule), order[18]);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private class CatalogBootstrapper : Bootstrapper
        {
            public IList<Type> Order()
            {
                return this.CreateModuleCatalog().InitializationOrder();
            }
        }
    }

    /// <summary>A module that the tests place in the Modules folder.</summary>
    public class ExternalModule : IModule
    {
        void IModule.Initialize()
        {
        }
    }
}
