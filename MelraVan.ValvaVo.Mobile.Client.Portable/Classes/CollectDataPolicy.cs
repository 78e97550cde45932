/*
 * Decides whether a new reading should be recorded by comparing it with the last recorded one, and
 * holds the tuning values for that decision. None of the thresholds or intervals is held in a
 * field: each get and set goes through the injected key-value storage, keyed by this object and
 * the property name. ShouldCollectData runs its checks in a fixed order and returns the first
 * reason that matches.
 */
using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class CollectDataPolicy : ICollectDataPolicy
    {
        private readonly IKeyValueStorage _keyValueStorage;

        /// <summary>
        /// Interval is stored and shown by ToString, but ShouldCollectData takes its time limit
        /// from NormalModeInterval or PowerSaveModeInterval.
        /// </summary>
        public TimeSpan Interval
        {
            get { return _keyValueStorage.GetField<TimeSpan>(this, nameof(Interval)); }
            set { _keyValueStorage.SetField(this, nameof(Interval), value); }
        }

        public TimeSpan NormalModeInterval
        {
            get { return _keyValueStorage.GetField<TimeSpan>(this, nameof(NormalModeInterval)); }
            set { _keyValueStorage.SetField(this, nameof(NormalModeInterval), value); }
        }

        public TimeSpan PowerSaveModeInterval
        {
            get { return _keyValueStorage.GetField<TimeSpan>(this, nameof(PowerSaveModeInterval)); }
            set { _keyValueStorage.SetField(this, nameof(PowerSaveModeInterval), value); }
        }

        public int MovementThresholdInM
        {
            get { return _keyValueStorage.GetField<int>(this, nameof(MovementThresholdInM)); }
            set { _keyValueStorage.SetField(this, nameof(MovementThresholdInM), value); }
        }

        public int HeadingDiffInGrad
        {
            get { return _keyValueStorage.GetField<int>(this, nameof(HeadingDiffInGrad)); }
            set { _keyValueStorage.SetField(this, nameof(HeadingDiffInGrad), value); }
        }       

        public CollectDataPolicy(IKeyValueStorage keyValueStorage)
        {
            _keyValueStorage = keyValueStorage;
        }

        public override string ToString()
        {
            return
                $"{{{nameof(Interval)}: {Interval}, {nameof(HeadingDiffInGrad)}: {HeadingDiffInGrad}, {nameof(MovementThresholdInM)}: {MovementThresholdInM}, {nameof(NormalModeInterval)}: {NormalModeInterval}, {nameof(PowerSaveModeInterval)}: {PowerSaveModeInterval}}}";
        }

        /// <summary>
        /// Maps the power mode to its time limit. Any mode other than Normal or Save, such as None,
        /// throws InvalidPowerModeException, which ShouldCollectData lets propagate.
        /// </summary>
        private TimeSpan GetInterval(PowerMode powerMode)
        {
            switch (powerMode)
            {
                case PowerMode.Normal:
                    return NormalModeInterval;
                case PowerMode.Save:
                    return PowerSaveModeInterval;
                default:
                    throw new InvalidPowerModeException(powerMode);
            }
        }

        /// <summary>
        /// The checks run in order and the first hit wins: no previous reading, then elapsed time,
        /// a change in Power, movement, and finally heading. currentData must not be null once
        /// previousData is set. Example: in Normal mode with a 60 second interval, readings 60
        /// seconds apart return Time even if position and heading also changed.
        /// </summary>
        public DataCollectionReason ShouldCollectData(NbData previousData, NbData currentData, PowerMode powerMode)
        {
            if (previousData == null) // First data
            {
                return DataCollectionReason.First;
            }

            if (currentData.Timestamp - previousData.Timestamp >= GetInterval(powerMode))
            {
                return DataCollectionReason.Time;
            }

            if ((currentData.Power != previousData.Power))
            {
                return DataCollectionReason.Power;
            }

            // Compares the absolute difference of the two Coordinates values, using that type's
            // subtraction, with MovementThresholdInM; a difference exactly at the threshold
            // counts.
            if (Math.Abs(previousData.Coordinates - currentData.Coordinates) >= MovementThresholdInM)
            {
                return DataCollectionReason.Distance;
            }

            // A heading with no value counts as zero. Example: headings of 10 and 40 differ by 30,
            // so with HeadingDiffInGrad set to 30 this returns Heading.
            if (Math.Abs(previousData.Heading.GetValueOrDefault() - currentData.Heading.GetValueOrDefault()) >= HeadingDiffInGrad)
            {
                return DataCollectionReason.Heading;
            }
            return DataCollectionReason.None;
        }
    }
}
