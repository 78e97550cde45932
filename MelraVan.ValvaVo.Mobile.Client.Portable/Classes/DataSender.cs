/*
 * Uploads stored records in batches. SendNextDataBatchAsync takes a batch of DataCountPerSending
 * records from storage and runs SendDataBatchAsync, which connects, logs in with the device id,
 * sends each record and deletes the ones the server accepted. A one-slot semaphore lets only one
 * batch run at a time, and a 30 second race against Task.Delay bounds each run. Errors travel back
 * from the batch through the shared _sendErrorMessage field, and the caller rethrows them as a new
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class DataSender : IDataSender
    {
        public override string ToString()
        {
            return $"{{{nameof(DataCountPerSending)}: {DataCountPerSending}}}";
        }

        private string _sendErrorMessage;
        private readonly IWialonClient _client;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IKeyValueStorage _keyValueStorage;
        private readonly ILog _log;
        private readonly INbDataStorage _dataStorage;
        /// <summary>
        /// Created with one slot, so concurrent calls to SendNextDataBatchAsync queue up, and each
        /// one reads storage only after the previous batch has finished deleting its sent records.
        /// </summary>
        private readonly SemaphoreSlim _sendSlim;

        public int DataCountPerSending {
            get { return _keyValueStorage.GetField<int>(this, nameof(DataCountPerSending)); }
            set { _keyValueStorage.SetField(this, nameof(DataCountPerSending), value); }
        }

        public DataSender(
            IWialonClient client,
            IDeviceInfo deviceInfo, 
            IKeyValueStorage keyValueStorage,
            ILog log,
            INbDataStorage dataStorage)
        {
            _client = client;
            _deviceInfo = deviceInfo;
            _keyValueStorage = keyValueStorage;
            _log = log;
            _dataStorage = dataStorage;
            _sendSlim = new SemaphoreSlim(1, 1);
        }

        /// <summary>
        /// Errors are not thrown to the caller. Instead their message is left in
        /// _sendErrorMessage, which SendNextDataBatchAsync reads and clears.
        /// </summary>
        private async Task SendDataBatchAsync(IEnumerable<NbData> dataBatch)
        {
            try
            {
                var dataList = dataBatch.ToList();
                // An empty batch returns before connecting, so nothing is sent and no error is
                // set.
                if (dataList.Count == 0) return;

                await _client.ConnectAsync().ConfigureAwait(false);

                var deviceId = await _deviceInfo.GetDeviceIdAsync().ConfigureAwait(false);
                var loginResult = await _client.LoginAsync(deviceId).ConfigureAwait(false);
                // A rejected login is only logged and does not set _sendErrorMessage, so the
                // caller sees no error and the records stay in storage.
                if (!loginResult.IsSuccess)
                {
                    _log.Info(this, $"Login failed due: {loginResult}");
                    await _client.DisconnectAsync().ConfigureAwait(false);
                    return;
                }

                try
                {
                    foreach (var data in dataList)
                    {
                        var response = await _client.SendDataAsync(data).ConfigureAwait(false);
                        // A null response throws into the catch below, which ends the loop; that
                        // record and the rest of the batch stay in storage for a later batch.
                        if (response == null)
                        {
                            throw new EmptyDataResponseException();
                        }
                        if (response.IsSuccess)
                        {
                            // Only accepted records are deleted. A record whose response is not
                            // successful stays in storage and is sent again in a later batch.
                            _dataStorage.DeleteData(data.Id);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures here are only logged and never reach _sendErrorMessage.
                    _log.Error(this, e);
                }

                await _client.DisconnectAsync().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _sendErrorMessage = e.Message;
                await _client.DisconnectAsync().ConfigureAwait(false);
            }
        }

        public async Task SendNextDataBatchAsync()
        {
            try
            {
                await _sendSlim.WaitAsync().ConfigureAwait(false);

                var expectedBatch = _dataStorage.GetData(DataCountPerSending).ToList();
                var task = SendDataBatchAsync(expectedBatch);

	            // Whichever task finishes first wins: the send task or a 30000 millisecond delay.
	            if (await Task.WhenAny(task, Task.Delay(30000)).ConfigureAwait(false) == task)
	            {
		            if (!string.IsNullOrEmpty(_sendErrorMessage))
					{
						// The error is copied and the field cleared before throwing, so the next
						// batch starts with no stale error.
						var sendErrorMessage = _sendErrorMessage;
						_sendErrorMessage = string.Empty;
						throw new Exception($"Sending data task was completed with error: {sendErrorMessage}");
		            }
	            }
	            else
	            {
		            // Closing the connection cancels the send; it is awaited, and its late error
		            // dropped, so the semaphore is released only once it has ended.
		            await _client.DisconnectAsync().ConfigureAwait(false);
		            await task.ConfigureAwait(false);
		            _sendErrorMessage = string.Empty;
					throw new Exception("Sending data task was canceled by timeout 30 seconds");
				}
			}
			catch (Exception e)
            {
                _log.Error(this, e);
                // After logging, the exception reaches the caller; the finally block still
                // releases the semaphore.
                throw;
            }
			finally
			{
				_sendSlim.Release();
			}
		}
    }
}
