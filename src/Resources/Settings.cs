/*
 * Reads the application's strings from this assembly's resources through one shared
 * ResourceManager, looking up each string by name.
 */
namespace Apps.EntryLevel.Resources
{
    #region Using Directives

    using System.Resources;

    #endregion Using Directives

    /// <summary>The strings of Settings.resx.</summary>
    internal static class Settings
    {
        /// <summary>
        /// The base name is this class's full name, so the resources must be embedded under that
        /// name.
        /// </summary>
        private static readonly ResourceManager Manager = new ResourceManager(typeof(Settings).FullName, typeof(Settings).Assembly);

        /// <summary>Gets the application's name.</summary>
        internal static string ApplicationName
        {
            // Uses the current UI culture and returns null when the resources hold no string by
            // this name.
            get { return Manager.GetString("ApplicationName"); }
        }
    }
}
