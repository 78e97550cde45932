using Android.Graphics;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Interfaces
{
    /// <summary>
    /// Marker images for the maps, drawn from the app's assets.
    /// </summary>
    public interface INbAndroidMapImageFactory
    {
        /// <summary>
        /// A vehicle's icon (a file name under car_icon/, default.png when null) with its number
        /// below it.
        /// </summary>
        Bitmap CreateVehicleImage(string iconPath, string number);

        /// <summary>
        /// The image of an asset path.
        /// </summary>
        Bitmap CreateMarkerImage(string iconPath);
    }
}
