/*
 * Login result codes held as strings, with shared static instances for refused, success and
 * invalid password. Equality and hashing go by Code.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class NbLoginResponse
    {
        static NbLoginResponse()
        {
            Refused = new NbLoginResponse {Code = "0"};
            Success = new NbLoginResponse {Code = "1"};
            // Codes compare as strings, so "01" is a different code from both "1" and "0".
            InvalidPassword = new NbLoginResponse { Code = "01" };
        }

        public static NbLoginResponse Refused { get; set; }
        public static NbLoginResponse Success { get; set; }
        public static NbLoginResponse InvalidPassword { get; set; }
        public string Code { get; set; }

        public override string ToString()
        {
            switch (Code)
            {
                case "0":
                    return "Refused";
                case "1":
                    return "Success";
                case "01":
                    return "InvalidPassword";
            }
            return "Unknown";
        }

        /// <summary>
        /// True for any instance whose Code equals Success.Code, "1", whether or not it is the
        /// shared object.
        /// </summary>
        public bool IsSuccess
        {
            get { return Code == Success.Code; }
        }

        public override int GetHashCode()
        {
            return Code == null ? 0 : Code.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return ((NbLoginResponse) obj).Code == Code;
        }
    }
}
