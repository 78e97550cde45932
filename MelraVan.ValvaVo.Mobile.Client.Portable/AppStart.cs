using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable
{
    /// <summary>
    /// First work of every start: brings the stored settings and databases up to date, then opens
    /// the home screen of the stored user, which is the login screen when nobody is logged in.
    /// </summary>
    public class AppStart : IMvxAppStart
    {
        private readonly IMigrationManager _migrationManager;
        private readonly IHomeViewModelResolver _homeViewModelResolver;
        private readonly IMvxNavigationService _navigationService;

        public AppStart(IMigrationManager migrationManager, IHomeViewModelResolver homeViewModelResolver,
            IMvxNavigationService navigationService)
        {
            _migrationManager = migrationManager;
            _homeViewModelResolver = homeViewModelResolver;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Migrations run first, because the resolver reads the keys they seed.
        /// </summary>
        public void Start(object hint = null)
        {
            _migrationManager.ApplyMigrations();
            _navigationService.Navigate(_homeViewModelResolver.Resolve());
        }
    }
}
