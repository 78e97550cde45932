/*
 * Response codes for sent data, held as strings, with one shared static instance per known code.
 * Equality and hashing go by Code, so a response built elsewhere compares equal to the matching
 * static instance. ToString maps codes back to names.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class NbDataResponse
    {
        /// <summary>
        /// The static constructor fills all nine instances before any static member is read.
        /// </summary>
        static NbDataResponse()
        {
            PacketStructureError = new NbDataResponse {Code = "-1"};
            InvalidTime = new NbDataResponse {Code = "0"};
            Success = new NbDataResponse {Code = "1"};
            LatLonError = new NbDataResponse {Code = "10"};
            SpeHeaAltError = new NbDataResponse {Code = "11"};
            SatHdopError = new NbDataResponse {Code = "12"};
            InpOutpError = new NbDataResponse {Code = "13"};
            AdcError = new NbDataResponse {Code = "14"};
            ParamsError = new NbDataResponse {Code = "15"};
        }

        public static NbDataResponse PacketStructureError { get; set; } //-1
        public static NbDataResponse InvalidTime { get; set; } //0
        public static NbDataResponse Success { get; set; } //1
        public static NbDataResponse LatLonError { get; set; } //10
        public static NbDataResponse SpeHeaAltError { get; set; } //11
        public static NbDataResponse SatHdopError { get; set; } //12
        public static NbDataResponse InpOutpError { get; set; } //13
        public static NbDataResponse AdcError { get; set; } //14
        public static NbDataResponse ParamsError { get; set; } //15

        public string Code { get; set; }


        /// <summary>
        /// Compares with Success.Code, so any instance whose Code is "1" succeeds, not only the
        /// shared Success object.
        /// </summary>
        public bool IsSuccess
        {
            get { return Code == Success.Code; }
        }

        public override string ToString()
        {
            // Codes match as whole strings, so "10" is not "1", and an unlisted or null Code
            // yields "Unknown".
            switch (Code)
            {
                case "-1":
                    return "PacketStructureError";
                case "0":
                    return "InvalidTime";
                case "1":
                    return "Success";
                case "10":
                    return "LatLonError";
                case "11":
                    return "SpeHeaAltError";
                case "12":
                    return "SatHdopError";
                case "13":
                    return "InpOutpError";
                case "14":
                    return "AdcError";
                case "15":
                    return "ParamsError";
            }
            return "Unknown";
        }

        public override int GetHashCode()
        {
            // Hashes Code so that equal codes give equal hashes, with 0 for a null Code.
            return Code != null ? Code.GetHashCode() : 0;
        }

        public override bool Equals(object obj)
        {
            return (((NbDataResponse) obj)?.Code) == Code;
        }
    }
}
