using System;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    /// <summary>
    /// The subscription and balance, kept in the key-value storage. The settings synchronizer
    /// writes the subscription the server reports; the balance comes from the customer account.
    /// </summary>
    public class BillingSettings : IBillingSettings
    {
        private readonly IKeyValueStorage _keyValueStorage;
        private readonly IServiceClientContainer<OneSServiceClient> _serviceClientContainer;

        public BillingSettings(IKeyValueStorage keyValueStorage, IServiceClientContainer<OneSServiceClient> serviceClientContainer)
        {
            _keyValueStorage = keyValueStorage;
            _serviceClientContainer = serviceClientContainer;
        }

        /// <summary>
        /// Active from the start date through the whole end day; a subscription without an end
        /// date, or of type None, is not active.
        /// </summary>
        public bool IsSubscriptionActive => SubscriptionType != MobileSubscriptionTypes.None
            && SubscriptionStartDate <= DateTime.Now
            && DateTime.Now.Date <= SubscriptionEndDate.Date;

        public bool IsPremiumTracker => IsSubscriptionActive && SubscriptionType == MobileSubscriptionTypes.Tracker;

        public bool IsPremiumDriver => IsSubscriptionActive && SubscriptionType == MobileSubscriptionTypes.Driver;

        public decimal Balance
        {
            get { return _keyValueStorage.GetField<decimal>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        public DateTime SubscriptionEndDate
        {
            get { return _keyValueStorage.GetField<DateTime>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        public DateTime SubscriptionStartDate
        {
            get { return _keyValueStorage.GetField<DateTime>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        public MobileSubscriptionTypes SubscriptionType
        {
            get { return _keyValueStorage.GetField<MobileSubscriptionTypes>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        /// <summary>
        /// Takes the balance of the user's customer account; no answer keeps the stored one.
        /// </summary>
        public async Task RefreshBalanceAsync()
        {
            var customer = await _serviceClientContainer
                .ExecuteWithUserCredentialsAsync<ExCustomer, GetCustomerCompletedEventArgs>(
                    "GetCustomer", UserCredentialsMethodPosition.FirstArguments)
                .ConfigureAwait(false);
            if (customer != null)
            {
                Balance = customer.Balance;
            }
        }
    }
}
