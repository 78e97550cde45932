using MvvmCross.Core.ViewModels;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
	public class UserInstructor : MvxNotifyPropertyChanged

	{
		#region Свойства - Инструкция об активации местоопределения

		public MvxCommand<int> GotItCommand { get; set; }

		public bool HasInstruction0
		{
			get { return HasInstructions[0]; }
			// Changing the first instruction also changes what the second reports, so both are
			// raised.
			set { HasInstructions[0] = value; RaisePropertyChanged(() => HasInstruction0); RaisePropertyChanged(() => HasInstruction1); }
		}

		public bool HasInstruction1
		{
			// The second instruction stays hidden while the first is pending, so only one shows at
			// a time.
			get { return HasInstructions[1] && !HasInstructions[0]; }
			set { HasInstructions[1] = value; RaisePropertyChanged(() => HasInstruction1); }
		}

		public bool[] HasInstructions
		{
			// Each read goes to the key-value storage keyed by this view model, so the array is
			// always a fresh lookup; index 0 and 1 must exist.
			get { return _keyValueStorage.GetField<bool[]>(_viewModel, nameof(HasInstructions)); }
			set { _keyValueStorage.SetField(_viewModel, nameof(HasInstructions), value); }
		}

		private static bool CanGotIt(int instructionIndex)
		{
			return true;
		}

		private readonly BaseViewModel _viewModel;
		private readonly IKeyValueStorage _keyValueStorage;

		public UserInstructor(BaseViewModel viewModel, IKeyValueStorage keyValueStorage)
		{
			_viewModel = viewModel;
			_keyValueStorage = keyValueStorage;
			// Dismisses the instruction whose index is passed as the command parameter.
			GotItCommand = new MvxCommand<int>(GotIt, CanGotIt);
		}

		private void GotIt(int instructionIndex)
		{
			switch (instructionIndex)
			{
				case 0:
					HasInstruction0 = false;
					break;
				case 1:
					HasInstruction1 = false;
					break;
			}
			// Writes the pair back to storage so the dismissal is kept; indexes other than 0 and 1
			// change nothing before this. The second value is the stored one, not HasInstruction1,
			// which reads false while the first instruction is pending.
			HasInstructions = new[] { HasInstruction0, HasInstructions[1] };
		}

		#endregion
	}
}
