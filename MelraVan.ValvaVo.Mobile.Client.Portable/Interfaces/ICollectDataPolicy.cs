/*
 * Chooses whether to collect data by comparing the current and new NbData under a PowerMode, and
 * returns a DataCollectionReason. It is tuned by int heading and movement thresholds and by three
 * TimeSpan intervals.
 */
using System;

using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ICollectDataPolicy
    {
        int HeadingDiffInGrad { get; set; }

        int MovementThresholdInM { get; set; }

        TimeSpan Interval { get; set; }

        TimeSpan PowerSaveModeInterval { get; set; }

        TimeSpan NormalModeInterval { get; set; }

        DataCollectionReason ShouldCollectData(NbData currentData, NbData newData, PowerMode powerMode);
    }
}
