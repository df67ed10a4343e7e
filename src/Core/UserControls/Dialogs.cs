namespace Core.UserControls.Dialogs
{
    #region Using Directives

    using Core.Lib.Utils;
    using Core.Services;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    #endregion Using Directives

    /// <summary>Asks on the first run whether to select the connection.</summary>
    public interface IFirstTimeDialog : IDisposable
    {
        /// <summary>Gets or sets the window that owns the dialog.</summary>
        Window ParentWindow { get; set; }

        /// <summary>Shows the dialog; true when the connection is to be selected.</summary>
        bool ShowDialog();
    }

    /// <summary>Lets the user select the connection.</summary>
    public interface IConnectionSelectionDialog : IDisposable
    {
        /// <summary>Gets or sets the window that owns the dialog.</summary>
        Window ParentWindow { get; set; }

        /// <summary>Gets or sets the dialog's view model.</summary>
        object DataContext { get; set; }

        /// <summary>Shows the dialog and returns the selected connection.</summary>
        ConnectionEnum ShowDialog();
    }

    /// <summary>The view model of the connection selection dialog.</summary>
    public interface IConnectionDialogViewModel
    {
        /// <summary>Gets or sets the selected connection.</summary>
        ConnectionEnum SelectedConnection { get; set; }

        /// <summary>Initializes the view model for a version.</summary>
        void Initialize(DriveUserVersion version);
    }

    /// <summary>Advertises the upgrade.</summary>
    public interface IAdvertisingDialog
    {
        /// <summary>Shows the advertisement in a window of its own.</summary>
        Window CreateCustomWindow();
    }

    /// <summary>Asks with a message box whether to select the connection, on the first run only.</summary>
    public class FirstTimeDialog : IFirstTimeDialog
    {
        private readonly ICoreSettings coreSettings;

        /// <summary>Takes the settings that keep the first run.</summary>
        public FirstTimeDialog(ICoreSettings coreSettings)
        {
            this.coreSettings = coreSettings;
        }

        /// <inheritdoc/>
        public Window ParentWindow { get; set; }

        /// <inheritdoc/>
        public bool ShowDialog()
        {
            this.coreSettings.FirstTime = false;
            this.coreSettings.Save();
            return MessageBox.Show(this.ParentWindow, "Select the connection now? No starts a new simulation.",
                "First start", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        /// <summary>Releases the dialog.</summary>
        public void Dispose()
        {
        }
    }

    /// <summary>Offers every connection, a new simulation selected.</summary>
    public class ConnectionDialogViewModel : IConnectionDialogViewModel
    {
        /// <summary>Gets the version.</summary>
        public DriveUserVersion Version { get; private set; }

        /// <summary>Gets the connections offered.</summary>
        public Array Connections { get; private set; }

        /// <inheritdoc/>
        public ConnectionEnum SelectedConnection { get; set; }

        /// <inheritdoc/>
        public void Initialize(DriveUserVersion version)
        {
            this.Version = version;
            this.Connections = Enum.GetValues(typeof(ConnectionEnum));
            this.SelectedConnection = ConnectionEnum.NewSimulation;
        }
    }

    /// <summary>A window with a list of the connections and an OK button.</summary>
    public class ConnectionSelectionDialog : IConnectionSelectionDialog
    {
        private readonly Window window = new Window { Title = "Connection", Width = 300, Height = 200 };

        /// <summary>Builds the window.</summary>
        public ConnectionSelectionDialog()
        {
            ListBox list = new ListBox();
            list.SetBinding(ItemsControl.ItemsSourceProperty, "Connections");
            list.SetBinding(Selector.SelectedItemProperty, "SelectedConnection");
            Button ok = new Button { Content = "OK", IsDefault = true };
            ok.Click += (sender, e) => this.window.DialogResult = true;
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(ok, Dock.Bottom);
            panel.Children.Add(ok);
            panel.Children.Add(list);
            this.window.Content = panel;
        }

        /// <inheritdoc/>
        public Window ParentWindow
        {
            get { return this.window.Owner; }
            set { this.window.Owner = value; }
        }

        /// <inheritdoc/>
        public object DataContext
        {
            get { return this.window.DataContext; }
            set { this.window.DataContext = value; }
        }

        /// <inheritdoc/>
        public ConnectionEnum ShowDialog()
        {
            this.window.ShowDialog();
            return ((IConnectionDialogViewModel)this.DataContext).SelectedConnection;
        }

        /// <summary>Closes the window.</summary>
        public void Dispose()
        {
            this.window.Close();
        }
    }

    /// <summary>Shows the upgrade advertisement.</summary>
    public class AdvertisingDialog : IAdvertisingDialog
    {
        /// <inheritdoc/>
        public Window CreateCustomWindow()
        {
            Window window = new Window
            {
                Title = "Upgrade",
                SizeToContent = SizeToContent.WidthAndHeight,
                Content = new TextBlock { Text = "Upgrade to connect to your drives online.", Margin = new Thickness(20) },
            };
            window.Show();
            return window;
        }
    }
}
