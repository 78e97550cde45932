/*
 * Billing state for the account: three read-only flags for subscription and premium status, a
 * settable balance, subscription start and end dates and type, and an awaitable balance refresh.
 */
using System;
using System.Threading.Tasks;

using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IBillingSettings
    {
        bool IsSubscriptionActive { get; }

        bool IsPremiumTracker { get; }

        bool IsPremiumDriver { get; }

        decimal Balance { get; set; }

        DateTime SubscriptionEndDate { get; set; }

        DateTime SubscriptionStartDate { get; set; }

        MobileSubscriptionTypes SubscriptionType { get; set; }

        Task RefreshBalanceAsync();
    }
}
