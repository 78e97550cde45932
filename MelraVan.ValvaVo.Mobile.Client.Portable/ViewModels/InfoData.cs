/*
 * A bindable key and value pair; each setter stores its value and raises a change for that
 * property alone.
 */
using MvvmCross.Core.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
	public class InfoData : MvxViewModel
	{
		private string _key;
		private string _value;

		public string Key
		{
			get => _key;
			set
			{
				_key = value;
				RaisePropertyChanged(() => Key);
			}
		}

		public string Value
		{
			get => _value;
			set
			{
				_value = value;
				RaisePropertyChanged(() => Value);
			}
		}
	}
}
