// Stand-in for Chance.MvvmCross.Plugins.UserInteraction: the dialogs the view models show. The
// Android head supplies the implementation.
using System;
using System.Threading.Tasks;

namespace Chance.MvvmCross.Plugins.UserInteraction
{
    /// <summary>The answer of a text input dialog.</summary>
    public class InputResponse
    {
        /// <summary>True when the user pressed OK.</summary>
        public bool Ok { get; set; }

        /// <summary>The entered text.</summary>
        public string Text { get; set; }
    }

    /// <summary>The button pressed in a three-button dialog.</summary>
    public enum ConfirmThreeButtonsResponse { Positive, Negative, Neutral }

    /// <summary>Dialogs shown to the user.</summary>
    public interface IUserInteraction
    {
        /// <summary>Shows a message; <paramref name="done"/> runs when it is closed.</summary>
        void Alert(string message, Action done = null, string title = "", string okButton = "OK");

        /// <summary>Asks a yes/no question; true when the user pressed <paramref name="okButton"/>.</summary>
        Task<bool> ConfirmAsync(string message, string title, string okButton, string cancelButton);

        /// <summary>Asks a question with three answers.</summary>
        Task<ConfirmThreeButtonsResponse> ConfirmThreeButtonsAsync(string message, string title, string positive, string negative, string neutral);

        /// <summary>Asks for a text.</summary>
        Task<InputResponse> InputAsync(string message, string placeholder, string title, string okButton, string cancelButton, string initialText);
    }
}
