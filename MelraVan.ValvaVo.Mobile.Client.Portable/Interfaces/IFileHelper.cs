/*
 * Maps a file name to a local file path string.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IFileHelper
    {
        string GetLocalFilePath(string filename);
    }
}
