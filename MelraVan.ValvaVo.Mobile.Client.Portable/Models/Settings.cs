/*
 * Plain settings bag with no logic: auto-run, blackbox and enable flags, subscription dates and
 * type, interval and threshold numbers, and power-save options.
 */
using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    /// <summary>
    /// Every member is an auto-property, so unset values stay false, 0 or DateTime.MinValue.
    /// </summary>
    public class Settings
    {
        public bool IsAutoRun { get; set; }
        public bool IsBlackBoxEnabled { get; set; }
        public DateTime SubscriptionEndDate { get; set; }
        public DateTime SubscriptionStartDate { get; set; }
        public MobileSubscriptionTypes SubscriptionType { get; set; }
        public bool IsEnabled { get; set; }
        public int NormalModeInterval { get; set; }
        public int MovementThresholdInM { get; set; }
        public bool IsAutoPowerSaveModeEnabled { get; set; }
        public bool UsePowerSaveMode { get; set; }
        public int PowerSaveModeInterval { get; set; }
        public int HeadingDiff { get; set; }
        public bool CanChange { get; set; }
    }
}
