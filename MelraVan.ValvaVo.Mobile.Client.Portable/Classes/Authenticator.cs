/*
 * Asks the web service whether a user name and password are valid and, through a second operation,
 * which role they carry. Both calls send the given credentials as their only arguments through the
 * shared service client container, which turns the client's start method and completed event into
 * a task.
 */
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    /// <summary>
    /// Checks the given credentials with the web service; the stored ones are not used, since a
    /// login checks them before they are stored.
    /// </summary>
    public class Authenticator : IAuthenticator
    {
        private readonly IServiceClientContainer<OneSServiceClient> _serviceClientContainer;

        public Authenticator(IServiceClientContainer<OneSServiceClient> serviceClientContainer)
        {
            _serviceClientContainer = serviceClientContainer;
        }

        /// <inheritdoc />
        public Task<bool> IsAuthorizedAsync(string username, string password)
        {
            return _serviceClientContainer.ExecuteAsync<bool, IsAuthenticateCompletedEventArgs>(
                "IsAuthenticate", new object[] { username, password });
        }

        /// <inheritdoc />
        public async Task<UserRole> GetUserRoleAsync(string username, string password)
        {
            var result = await _serviceClientContainer.ExecuteAsync<ExAuthResult, IsAuthenticate2CompletedEventArgs>(
                "IsAuthenticate2", new object[] { username, password }).ConfigureAwait(false);
            // A null answer and a failed authentication both give None, so a caller cannot tell an
            // empty response from wrong credentials.
            if (result == null || !result.IsAuthenticated)
            {
                return UserRole.None;
            }
            // Any authenticated user who is not a dispatcher is treated as a driver.
            return result.IsDispatcher ? UserRole.Dispatcher : UserRole.Driver;
        }
    }
}
