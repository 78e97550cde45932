// Stand-in for Plugin.Share's portable abstraction: hands a text to the system's share dialog.
using System.Threading.Tasks;

namespace Plugin.Share.Abstractions
{
    /// <summary>The system's share dialog.</summary>
    public interface IShare
    {
        /// <summary>Offers <paramref name="text"/> to the other apps.</summary>
        Task Share(string text);
    }
}
