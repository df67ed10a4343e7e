/*
 * Decides how the application connects at startup by chaining dialogs resolved from the Unity
 * container. SelectConnection first turns off active ABStartUpArgs, then runs the first-run check,
 * and shows the connection selection dialog only if that check succeeds. An Offline choice
 * additionally opens the advertising window, and a failed first-run check yields NewSimulation.
 */
namespace Apps.EntryLevel
{
    #region Using Directives

    using Core;
    using Core.Lib.Utils;
    using Core.Properties;
    using Core.Services;
    using Core.UserControls.Dialogs;
    using Unity;
    using System;
    using System.Windows;

    #endregion Using Directives

    /// <summary>
    /// Class which selects connection types.
    /// </summary>
    class ConnectionTypeSelector : IConnectionTypeSelector
    {
        #region Fields

        /// <summary>
        /// The container.
        /// </summary>
        private readonly IUnityContainer container;
        /// <summary>
        /// Its FirstTime flag decides whether CheckFirstTime shows the first-time dialog.
        /// </summary>
        private readonly ICoreSettings coreSettings;

        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="ConnectionTypeSelector"/> class.
        /// </summary>
        /// <param name="container">
        /// The container.
        /// </param>
        public ConnectionTypeSelector(IUnityContainer container, ICoreSettings coreSettings)
        {
            this.container = container;
            this.coreSettings = coreSettings;
        }

        #endregion Constructors

        #region IConnectionTypeSelector Properties
        /// <summary>
        /// Gets the version.
        /// </summary>
        public DriveUserVersion Version
        {
            get
            {
                // Always Content; StartConnectionSelectionDialog passes this value to the
                // connection dialog's view model.
                return DriveUserVersion.Content;
            }
        }
        #endregion IConnectionTypeSelector Properties

        #region IConnectionTypeSelector Methods

        /// <summary>
        /// Selects the connection.
        /// </summary>
        /// <returns>
        /// A <see cref="ConnectionEnum"/> with the selected connection.
        /// </returns>
        public ConnectionEnum SelectConnection(Window parent)
        {
            if (GlobalInfo.Args.ABStartUpArgs.IsActive)
            {
                GlobalInfo.Args.DisableAutomationBuilderStartupUpArgs();
            }

            // CheckFirstTime returns true immediately when FirstTime is false, so on later runs
            // the selection dialog opens without the first-time dialog.
            if (this.CheckFirstTime(parent))
            {
                ConnectionEnum result = this.StartConnectionSelectionDialog(parent);

                if (result == ConnectionEnum.Offline)
                {
                    this.ShowAdvertisingDialog();
                }

                return result;
            }

            // Reached only when the first-time dialog returns false; the connection dialog is then
            // skipped entirely.
            return (ConnectionEnum.NewSimulation);

        }
        #endregion IConnectionTypeSelector Methods

        #region Methods

        private bool CheckFirstTime(Window parent)
        {
            IFirstTimeDialog dialog = null;

            if (!this.coreSettings.FirstTime)
            {
                return true;
            }

            // Resolved only on a first run. The finally block disposes it whether ShowDialog
            // returns or throws, and its bool result becomes CheckFirstTime's answer.
            dialog = this.container.Resolve<IFirstTimeDialog>();

            try
            {
                dialog.ParentWindow = parent;
                return dialog.ShowDialog();
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Starts the Connection Selection Dialog.
        /// </summary>
        /// <returns>
        /// The connection enum result.
        /// </returns>
        private ConnectionEnum StartConnectionSelectionDialog(Window parent)
        {
            IConnectionSelectionDialog dialog =
                this.container.Resolve<IConnectionSelectionDialog>();

            try
            {
                dialog.ParentWindow = parent;

                IConnectionDialogViewModel viewModel =
                    this.container.Resolve<IConnectionDialogViewModel>();

                // The view model is initialized with Version before it is bound as DataContext, so
                // the dialog opens with it already set up.
                viewModel.Initialize(this.Version);

                dialog.DataContext = viewModel;
                return (dialog.ShowDialog());
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs only after the user picks Offline in the selection dialog.
        /// </summary>
        private void ShowAdvertisingDialog()
        {
            IAdvertisingDialog dialog =
                this.container.Resolve<IAdvertisingDialog>();

            dialog.CreateCustomWindow();
        }

        #endregion Methods
    }
}
