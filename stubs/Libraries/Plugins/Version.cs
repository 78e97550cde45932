// Stand-in for Xam.Plugin.Version's portable abstraction: the installed app's version.
namespace Version.Plugin.Abstractions
{
    /// <summary>The installed app's version.</summary>
    public interface IVersion
    {
        /// <summary>The version name, e.g. "1.2.3".</summary>
        string Version { get; }
    }
}
