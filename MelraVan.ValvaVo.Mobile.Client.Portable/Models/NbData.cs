/*
 * Record of one collected reading, stored as a row of the SQLite table Data. The copy constructor
 * clones an existing record through Fill, and ToString gives a one-line summary.
 */
using System;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    [Table("Data")]
    public class NbData
    {
        /// <summary>
        /// Starts with an empty Coordinates object, so callers can set latitude and longitude
        /// directly.
        /// </summary>
        public NbData()
        {
            Coordinates = new NbCoordinates();
        }

        public NbData(NbData data)
        {
            // A null source leaves every property at its default, including Coordinates as null,
            // unlike the parameterless constructor.
            if (data != null)
            {
                Fill(data);
            }
        }

        /// <summary>
        /// Copies every mapped field except Counter, TriggerReason and CoordinatesBlobbed, which
        /// keep their defaults.
        /// </summary>
        private void Fill(NbData data)
        {
            Id = data.Id;
            Timestamp = data.Timestamp;
            // Coordinates gets its own NbCoordinates, so changing the copy does not change the
            // source. The source's Coordinates must be non-null.
            Coordinates = new NbCoordinates(data.Coordinates);
            Speed = data.Speed;
            Sats = data.Sats;
            Gsm = data.Gsm;
            Lac = data.Lac;
            Cid = data.Cid;
            Hdop = data.Hdop;
            Altitude = data.Altitude;
            Heading = data.Heading;
            Mnc = data.Mnc;
            Battery = data.Battery;
            Power = data.Power;
            GpsStatus = data.GpsStatus;
            PowerSave = data.PowerSave;
        }

        [PrimaryKey] public Guid Id { get; set; }
        [Indexed] public DateTimeOffset Timestamp { get; set; }

        /// <summary>
        /// SQLite-Net Extensions stores this object as serialized text in the CoordinatesBlobbed
        /// column.
        /// </summary>
        [TextBlob(nameof(CoordinatesBlobbed))]
        public NbCoordinates Coordinates { get; set; } //ш & д

        public string CoordinatesBlobbed { get; set; }

        public int? Speed { get; set; }
        public int? Sats { get; set; }
        public int? Gsm { get; set; }
        public int? Lac { get; set; }
        public int? Cid { get; set; }
        public double? Hdop { get; set; }
        public int? Altitude { get; set; }
        public int? Heading { get; set; }
        public int? Mnc { get; set; }
        public int? Battery { get; set; }
        public bool? Power { get; set; }
        public bool PowerSave { get; set; }
        public bool GpsStatus { get; set; }
        public int Counter { get; set; }
        public string TriggerReason { get; set; }

        public override string ToString()
        {
            // The 0.00000 format makes an int such as 42 print as 42.00000, and null values print
            // as empty text.
            return
                $"{Timestamp:s}. {Coordinates}; Spe: {Speed:0.00000}; Sat: {Sats}; Gsm: {Gsm}; Lac: {Lac}; Cid: {Cid}; Hdop: {Hdop:0.00000}; Alt: {Altitude:0.00000}; Hea: {Heading:0.00000}; Mnc: {Mnc}; Pow: {Power}; Bat: {Battery}; Counter: {Counter}, TriggerReason: {TriggerReason}";
        }
    }
}
