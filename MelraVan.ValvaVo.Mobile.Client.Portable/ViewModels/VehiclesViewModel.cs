/*
 * Backs a vehicle list screen. It shows the container's vehicles, narrowed by a search term
 * matched against brand, number and driver name, and always ordered by number. Resume subscribes
 * to vehicle update messages and starts background refreshing, and Pause undoes both, so the two
 * calls must be paired. RefreshCommand forces a reload while IsRefreshing is raised, and
 * SelectCarCommand records the chosen vehicle in the shared container before navigating to its
 * details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
  public class VehiclesViewModel : BaseViewModel
  {
    private UserInstructor _userInstructor;
    /// <summary>
    /// Stays null until EnsureFiltered first runs, which the constructor triggers by assigning
    /// FilterTerm.
    /// </summary>
    private List<VehicleViewModel> _filteredCars = null;
    private string _filterTerm;
    private bool _isRefreshing;
    private bool _isLoading;
    public event EventHandler OpenMainMenuEvent;

    public UserInstructor UserInstructor
    {
      get => _userInstructor;
      set
      {
        _userInstructor = value;
        RaisePropertyChanged(() => UserInstructor);
      }
    }

    public List<VehicleViewModel> FilteredCars
    {
      get => _filteredCars;
      set
      {
        _filteredCars = value;
        RaisePropertyChanged(() => FilteredCars);
      }
    }

    /// <summary>
    /// Reads the container's list on every access, so filtering always works on the latest
    /// vehicles.
    /// </summary>
    public List<VehicleViewModel> OriginalCars => _carsContainer.Vehicles;

    public string FilterTerm
    {
      get => _filterTerm;

      set
      {
        _filterTerm = value;
        // Filtering runs before the change notification, so FilteredCars is already updated when
        // listeners react to FilterTerm.
        EnsureFiltered();

        RaisePropertyChanged(() => FilterTerm);
      }
    }

    /// <summary>
    /// Filtering needs at least two characters. A one-character term such as "a" fails both this
    /// check and ShouldBeOriginal, so EnsureFiltered keeps the previous FilteredCars and only
    /// re-sorts it.
    /// </summary>
    private bool ShouldBeFiltered
    {
      get
      {
        if (string.IsNullOrEmpty(_filterTerm))
          return false;

        if (_filterTerm.Length < 2)
          return false;

        return true;
      }
    }

    private bool ShouldBeOriginal
    {
      get
      {
        if (string.IsNullOrEmpty(_filterTerm))
          return true;

        return false;
      }
    }

    public bool IsRefreshing
    {
      get => _isRefreshing;
      set
      {
        _isRefreshing = value;
        RaisePropertyChanged(() => IsRefreshing);
      }
    }

    public bool IsLoading
    {
      get => _isLoading;
      set
      {
        _isLoading = value;
        RaisePropertyChanged(() => IsLoading);
      }
    }

    public MvxCommand<VehicleViewModel> SelectCarCommand { get; set; }
    public MvxCommand OpenMainMenuCommand { get; set; }
    public MvxCommand RefreshCommand { get; set; }
    public IBillingSettings BillingSettings { get; }

    private MvxSubscriptionToken _carsUpdatedSubscription = null;

    private readonly ICarsContainer _carsContainer;

    public VehiclesViewModel(ICarsContainer carsContainer,
      IKeyValueStorage keyValueStorage,
      ILog log,
      IMvxMessenger messenger,
      INbUserInteraction userInteraction,
      IYandexMetrica yandexMetrica,
      IBillingSettings billingSettings,
      IVersionService versionService,
      IWialonEndPoint wialonEndPoint,
      IPermissions permissions)
      : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
    {
      _carsContainer = carsContainer;
      BillingSettings = billingSettings;

      // This goes through the property setter so EnsureFiltered fills FilteredCars with the sorted
      // full list. It has to come after _carsContainer is assigned, because OriginalCars reads it.
      FilterTerm = string.Empty;

      RefreshCommand = new MvxCommand(Refresh);

      SelectCarCommand = new MvxCommand<VehicleViewModel>(SelectCar);

      OpenMainMenuCommand = new MvxCommand(OpenMainMenu);

      UserInstructor = new UserInstructor(this, keyValueStorage);
    }

    private void OpenMainMenu()
    {
      // The event is raised with a null sender.
      OpenMainMenuEvent?.Invoke(null, EventArgs.Empty);
    }

    public override void Resume()
    {
      try
      {
        YandexMetrica.ReportEvent("Переключение на вкладу Список ТС");

        // Each update message re-applies the current term to the container's latest list. The
        // token is kept so Pause can unsubscribe.
        _carsUpdatedSubscription = Messenger.Subscribe<CarsUpdatedMessage>(m =>
        {
          EnsureFiltered();
        });

        _carsContainer.StartRefreshingVehicles();
      }
      catch (Exception e)
      {
        HandleError(this, e);
      }
    }

    public override void Pause()
    {
      try
      {
        Messenger.Unsubscribe<CarsUpdatedMessage>(_carsUpdatedSubscription);
        _carsContainer.StopRefreshingVehicles();
      }
      catch (Exception e)
      {
        HandleError(this, e);
      }
    }

    public void SelectCar(VehicleViewModel vehicle)
    {
      try
      {
        // The selection is stored in the shared container before the details view model is shown.
        _carsContainer.SelectedVehicle = vehicle;

        ShowViewModel<VehicleDetailsViewModel>();
      }
      catch (Exception e)
      {
        HandleError(this, e);
      }
    }

    /// <summary>
    /// This method is async void, so every exception must be handled here. The finally block clears
    /// IsRefreshing even when the reload fails.
    /// </summary>
    private async void Refresh()
    {
      try
      {
        IsRefreshing = true;

        // ConfigureAwait(true) resumes on the captured context, so the property changes that
        // follow happen there.
        await _carsContainer.ForceRefreshVehiclesAsync().ConfigureAwait(true);
      }
      catch (Exception e)
      {
        HandleError(this, e, "Произошла ошибка при обновлении списка ТС. Проверьте соединение с интернетом.");
      }
      finally
      {
        IsRefreshing = false;
      }
    }

    private void EnsureFiltered()
    {
      if (ShouldBeFiltered)
      {
        // Both the term and the fields are lowercased, so matching ignores case. Null or empty
        // fields are skipped. For example, "ab" matches a brand of "LAB".
        var filterTerm = FilterTerm.ToLower();

        FilteredCars = OriginalCars.Where(c => (!string.IsNullOrEmpty(c.Brand) && c.Brand.ToLower().Contains(filterTerm))
          || (!string.IsNullOrEmpty(c.Number) && c.Number.ToLower().Contains(filterTerm))
          || (!string.IsNullOrEmpty(c.DriverName) && c.DriverName.ToLower().Contains(filterTerm)))
          .ToList();
      }
      else if (ShouldBeOriginal)
      {
        FilteredCars = OriginalCars;
      }

      // Sorting runs on every path and replaces the list, so a filter pass can raise FilteredCars
      // change notifications twice.
      FilteredCars = FilteredCars.OrderBy(c => c.Number).ToList();
    }
  }
}
