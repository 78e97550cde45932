/*
 * Turns an NbData reading into a single text data package and reads the server's reply code back.
 * The package starts with "#D#", followed by semicolon-separated fields: UTC date and time,
 * latitude and longitude in degrees-and-minutes form, speed, heading, altitude, Sats and Hdop. A
 * run of empty fields comes next, and the package ends with a comma-separated list of
 * name:type:value parameters. Null optional values are left out of that list, and counter is
 * written last. Reply parsing goes through ParseResponsePackage from the base class.
 */
using System;
using System.Globalization;
using System.Text;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbDataSerializer : ResponseCodeDeserializer, INbDataSerializer
    {
        #region Public Methods

        public virtual string SerializeRequest(NbData data)
        {
            var coords = SerializeCoordinates(data.Coordinates);

            // The date part is day, month and two-digit year, then a literal semicolon, then
            // hours, minutes and seconds, all taken from the UTC form of Timestamp. Fields 7, 8
            // and 10 are passed as null through NullFormat, and field 9 is an empty string.
            var sb = new StringBuilder(string.Format(NullFormat,
                                                     "#D#{0:ddMMyy;HHmmss};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};",
                                                     /*0*/ data.Timestamp.UtcDateTime,
                                                     /*1*/ coords,
                                                     /*2*/ data.Speed,
                                                     /*3*/ data.Heading,
                                                     /*4*/ data.Altitude,
                                                     /*5*/ data.Sats,
                                                     /*6*/ data.Hdop,
                                                     /*7*/ null, // vvod
                                                     /*8*/ null, // output
                                                     /*9*/string.Empty, // racount
                                                     /*10*/null)); // customfields

            // Each call appends one parameter or nothing when the value is null. Booleans are
            // first turned into 1 or 0, so power = true is written with type code 1 and value 1.
            AddParameter(sb, "battery", data.Battery);
            AddParameter(sb, "power", ToInt(data.Power));
            AddParameter(sb, "cid", data.Cid);
            AddParameter(sb, "lac", data.Lac);
            AddParameter(sb, "mnc", data.Mnc);
            AddParameter(sb, "gsm", data.Gsm);
            AddParameter(sb, "pow_save", ToInt(data.PowerSave));
            AddParameter(sb, "gps_status", ToInt(data.GpsStatus));
            AddParameter(sb, "trigger", data.TriggerReason);
            // Counter goes in as a string with type code 3 and is flagged as last, so no comma
            // follows it.
            AddParameter(sb, "counter", data.Counter.ToString(), true);

            return sb.ToString();
        }

        /// <summary>
        /// Maps true to 1 and false to 0. Null stays null, so AddParameter drops the parameter.
        /// </summary>
        private static int? ToInt(bool? value)
        {
            if (value != null)
            {
                return value.Value ? 1 : 0;
            }

            return null;
        }

        /// <summary>
        /// Returns null for a null or empty reply. Otherwise only the code parsed by
        /// ParseResponsePackage is kept.
        /// </summary>
        public NbDataResponse DeserializeResponse(string responseText)
        {
            if (string.IsNullOrEmpty(responseText))
                return null;

            var response = ParseResponsePackage(responseText);

            return new NbDataResponse
            {
                Code = response.Code
            };
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// A null value is skipped entirely, comma included. A comma follows every written
        /// parameter except the one flagged as last.
        /// </summary>
        private static void AddParameter<T>(StringBuilder stringBuilder, string name, T value, bool isLastParameter = false)
        {
            if (value == null)
            {
                return;
            }

            stringBuilder.Append(SerializeParameter(name, value));

            if (!isLastParameter)
            {
                stringBuilder.Append(",");
            }
        }

        /// <summary>
        /// The type code comes from the compile-time type T, not from the runtime value. int? and
        /// bool? give 1, double? gives 2 and string gives 3. Any other T, including a non-nullable
        /// int or double, throws UnsupportedParameterTypeException.
        /// </summary>
        private static string SerializeParameter<T>(string name, T value)
        {
            Type type = typeof(T);

            int valueType;
            if (type == typeof(int?) || type == typeof(bool?))
            {
                valueType = _intValueType;
            }
            else if (type == typeof(double?))
            {
                valueType = _doubleValueType;
            }
            else if (type == typeof(string))
            {
                valueType = _stringValueType;
            }
            else
            {
                throw new UnsupportedParameterTypeException();
            }

            return string.Format(NullFormat,
                "{0}:{1}:{2}",
                name,
                valueType,
                value);
        }

        private string SerializeCoordinates(NbCoordinates nbCoordinates)
        {
            // A missing coordinates object is replaced by a new one instead of throwing.
            nbCoordinates = nbCoordinates ?? new NbCoordinates();
            var lat = LatitudeAsString(nbCoordinates.Latitude);
            var lng = LongitudeAsString(nbCoordinates.Longitude);
            return lat + ";" + lng;
        }

        /// <summary>
        /// Writes whole degrees as two digits, then minutes with five decimals, then the
        /// hemisphere. For example, -55.5 gives degrees 55 and minutes 0.5 * 60 = 30, which becomes
        /// "5530.00000;S". Null or a magnitude above 90 gives "NA;N".
        /// </summary>
        private static string LatitudeAsString(double? latitude)
        {
            if (latitude != null)
            {
                var lat = Math.Abs(latitude.Value);
                var latS = latitude < 0 ? "S" : "N";  /* N | S */
                if (lat <= 90)
                {
                    var latDeg = (int)lat;
                    var latMin = (lat - latDeg) * 60; /* 55.32424 */

                    return string.Format(CultureInfo.InvariantCulture, // force decimal "."
                                         "{0:00}" + /* 3559.429 */ "{1:00.00000}" + ";" + /* 00553.394 */ "{2}", /* N */
                                         latDeg,
                                         latMin,
                                         latS);
                }
            }

            return /* 0 */ "NA" + ";" + "N";
        }

        /// <summary>
        /// Uses the same scheme with three-digit degrees and E or W, so 37.25 gives
        /// "03715.00000;E". Null or a magnitude above 180 gives "NA;E".
        /// </summary>
        private static string LongitudeAsString(double? longitude)
        {
            if (longitude != null)
            {
                var lng = Math.Abs(longitude.Value);
                var lngS = longitude < 0 ? "W" : "E"; /* E | W */
                if (lng <= 180)
                {
                    var lngDeg = (int)(lng);
                    var lngMin = (lng - lngDeg) * 60; /* 55.32424 */

                    return string.Format(CultureInfo.InvariantCulture, // force decimal "."
                                         "{0:000}" + /* 3559.429 */ "{1:00.00000}" + ";" + /* 00553.394 */ "{2}", /* E */
                                         lngDeg,
                                         lngMin,
                                         lngS);
                }
            }
            return /* 0 */ "NA" + ";" + "E";
        }

        #endregion Private Methods

        #region Private Fields

        /// <summary>
        /// These are the type codes written as the middle part of each name:type:value parameter.
        /// </summary>
        private const int _stringValueType = 3;
        private const int _intValueType = 1;
        private const int _doubleValueType = 2;
        private static readonly WialonNullFormat NullFormat = new WialonNullFormat();

        #endregion Private Fields
    }
}
