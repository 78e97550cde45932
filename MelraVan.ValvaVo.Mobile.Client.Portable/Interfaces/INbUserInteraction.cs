/*
 * Extends the MvvmCross UserInteraction plugin with numeric input prompts, a progress dialog
 * factory and a hint. NumberInput reports through an Action<bool, string> callback, while
 * NumberInputAsync returns a Task<InputResponse>.
 */
using System;
using System.Threading.Tasks;

using Chance.MvvmCross.Plugins.UserInteraction;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbUserInteraction : IUserInteraction
    {
        /// <summary>
        /// Task-based twin of NumberInput; cancelText defaults to a Russian label.
        /// </summary>
        Task<InputResponse> NumberInputAsync(
            string message,
            string placeholder = null,
            string title = null,
            string okText = "OK",
            string cancelText = "Отмена",
            string text = null);

        /// <summary>
        /// The callback receives a bool and the entered text string.
        /// </summary>
        void NumberInput(
            string message,
            Action<bool, string> answer,
            string hint = null,
            string title = null,
            string okButton = "ОК",
            string cancelButton = "Отмена",
            string initialText = null);

        /// <summary>
        /// Returns an IProgressDialog that the caller then shows or hides through IsVisible.
        /// </summary>
        IProgressDialog CreateProgressDialog(string title, string message);

        void Hint(string text);
    }
}
