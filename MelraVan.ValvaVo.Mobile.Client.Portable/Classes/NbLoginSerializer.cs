/*
 * Builds the "#L#" login package from a device id and reads back the reply code. The second field,
 * the device password, is always passed as null through NullFormat. A null or empty reply gives
 * null; otherwise only the code from ParseResponsePackage is kept.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbLoginSerializer : ResponseCodeDeserializer, INbLoginSerializer
    {
        #region Public Methods

        public string SerializeRequest(string deviceId)
        {
            return string.Format(NullFormat,
                                 "#L#{0};{1}",
                                 deviceId,
                                 null); // device_password
        }

        public NbLoginResponse DeserializeResponse(string responseText)
        {
            if (string.IsNullOrEmpty(responseText))
                return null;

            var response = ParseResponsePackage(responseText);

            return new NbLoginResponse
            {
                Code = response.Code
            };
        }

        #endregion Public Methods

        #region Private Fields

        private static readonly WialonNullFormat NullFormat = new WialonNullFormat();

        #endregion Private Fields
    }
}
