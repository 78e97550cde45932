/*
 * Gives derived classes a parser that pulls a package type and a numeric code out of a raw server
 * response string. It throws InvalidResponsePackageException when no package marker is found.
 */
using System.Text.RegularExpressions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class ResponseCodeDeserializer
    {
        /// <summary>
        /// The pattern is not anchored, so the first match anywhere in the string is used. For
        /// example "x#AD#042y" gives type "D" and code "042", with the leading zero kept because
        /// the code stays a string.
        /// </summary>
        private const string PackageResponseRegex = @"#A(?<type>\w+)#(?<code>\d+)";
        protected internal class ResponsePackage
        {
            public string Code { get; set; }
            public ResponsePackageType Type { get; set; }
        }

        protected internal enum ResponsePackageType
        {
            Unknown,
            Login,
            Data
        }

        protected ResponsePackage ParseResponsePackage(string responsePackageRaw)
        {
            var match = Regex.Match(responsePackageRaw, PackageResponseRegex);
            if (match.Success)
            {
                var code = match.Groups["code"].Value;
                var type = match.Groups["type"].Value;
                var responsePackage = new ResponsePackage { Code = code };
                // Only the exact letters L and D are recognized. A longer token such as
                // "#ALogin#1" matches the pattern but maps to Unknown.
                switch (type)
                {
                    case "L":
                        responsePackage.Type = ResponsePackageType.Login;
                        break;
                    case "D":
                        responsePackage.Type = ResponsePackageType.Data;
                        break;
                    default:
                        responsePackage.Type = ResponsePackageType.Unknown;
                        break;
                }

                return responsePackage;
            }

            throw new InvalidResponsePackageException();
        }
    }
}
