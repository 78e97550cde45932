/*
 * Keeps the service host name in the key-value storage and pushes it to both service client
 * containers whenever it is set.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
	public class HostContainer : IHostContainer
	{
		private readonly IKeyValueStorage _keyValueStorage;
		private readonly IServiceClientContainer<ChatService.ChatServiceClient> _chatServiceClientContainer;
		private readonly IServiceClientContainer<MelraVanWebService.OneSServiceClient> _oneSServiceClientContainer;

		public HostContainer(
			IKeyValueStorage keyValueStorage, 
			IServiceClientContainer<ChatService.ChatServiceClient> chatServiceClientContainer,
			IServiceClientContainer<MelraVanWebService.OneSServiceClient> oneSServiceClientContainer)
		{
			_keyValueStorage = keyValueStorage;
			_chatServiceClientContainer = chatServiceClientContainer;
			_oneSServiceClientContainer = oneSServiceClientContainer;
		}

		/// <summary>
		/// The getter reads only from storage, so a value saved earlier reaches the client
		/// containers only when this setter runs again. Storage is written before the containers
		/// are updated.
		/// </summary>
		public string Host
		{
			get
			{
				return _keyValueStorage.GetField<string>(this, nameof(Host));
			}
			set
			{
				_keyValueStorage.SetField(this, nameof(Host), value);
				_chatServiceClientContainer.Host = value;
				_oneSServiceClientContainer.Host = value;
			}
		}
	}
}
