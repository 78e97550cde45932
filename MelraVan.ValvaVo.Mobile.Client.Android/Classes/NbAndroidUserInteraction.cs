/*
 * Shows alerts, confirmations, text and number inputs, toasts and progress dialogs over the
 * activity on top. Every public call is queued to the main thread, and all the alert, confirm and
 * input methods end in Show. Show builds an AlertDialog from the button texts given and reports
 * the button pressed, or null when the dialog is cancelled. The async methods wrap that callback
 * in a TaskCompletionSource and map the answer to their own result type. The input methods first
 * build an EditText on the main thread, then pass its text on along with whether OK was pressed.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Chance.MvvmCross.Plugins.UserInteraction;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Droid.Platform;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Dialogs on the activity on top, built on the main thread from any caller's thread. The
    /// tasks complete, and the callbacks run, on the main thread when the user answers; Back
    /// counts as the cancel button (or as the neutral one of a three-button question).
    /// </summary>
    public class NbAndroidUserInteraction : INbUserInteraction
    {
        /// <summary>
        /// The top activity is read inside each main-thread action, so a dialog lands on whichever
        /// activity is on top when the action runs, which may not be the one on top when the method
        /// was called.
        /// </summary>
        private readonly IMvxAndroidCurrentTopActivity _topActivity;
        private readonly IMvxMainThreadDispatcher _dispatcher;

        public NbAndroidUserInteraction(IMvxAndroidCurrentTopActivity topActivity, IMvxMainThreadDispatcher dispatcher)
        {
            _topActivity = topActivity;
            _dispatcher = dispatcher;
        }

        public void Alert(string message, Action done = null, string title = "", string okButton = "OK")
        {
            // The answer is ignored, so done runs both when OK is pressed and when the dialog is
            // cancelled with Back.
            Show(title, message, null, answer => done?.Invoke(), okButton);
        }

        public Task<bool> ConfirmAsync(string message, string title, string okButton, string cancelButton)
        {
            var result = new TaskCompletionSource<bool>();
            // Only Positive gives true. The cancel button (Negative) and a cancelled dialog (null)
            // both give false.
            Show(title, message, null, answer => result.SetResult(answer == ConfirmThreeButtonsResponse.Positive), okButton, cancelButton);
            return result.Task;
        }

        public Task<ConfirmThreeButtonsResponse> ConfirmThreeButtonsAsync(string message, string title, string positive, string negative, string neutral)
        {
            var result = new TaskCompletionSource<ConfirmThreeButtonsResponse>();
            // A cancelled dialog reports null, which is mapped to Neutral here.
            Show(title, message, null, answer => result.SetResult(answer ?? ConfirmThreeButtonsResponse.Neutral), positive, negative, neutral);
            return result.Task;
        }

        public Task<InputResponse> InputAsync(string message, string placeholder, string title, string okButton, string cancelButton, string initialText)
        {
            return InputAsync(message, placeholder, title, okButton, cancelButton, initialText, InputTypes.ClassText);
        }

        public Task<InputResponse> NumberInputAsync(string message, string placeholder = null, string title = null, string okText = "OK", string cancelText = "Отмена", string text = null)
        {
            return InputAsync(message, placeholder, title, okText, cancelText, text, InputTypes.ClassNumber);
        }

        public void NumberInput(string message, Action<bool, string> answer, string hint = null, string title = null, string okButton = "ОК", string cancelButton = "Отмена", string initialText = null)
        {
            Input(message, hint, title, okButton, cancelButton, initialText, InputTypes.ClassNumber, answer);
        }

        public IProgressDialog CreateProgressDialog(string title, string message)
        {
            // Makes a new dialog object on each call; nothing appears until its IsVisible is set
            // to true.
            return new NbAndroidProgressDialog(_topActivity, _dispatcher, title, message);
        }

        public void Hint(string text)
        {
            _dispatcher.RequestMainThreadAction(() => Toast.MakeText(_topActivity.Activity, text, ToastLength.Long).Show());
        }

        private Task<InputResponse> InputAsync(string message, string hint, string title, string okButton, string cancelButton, string text, InputTypes inputType)
        {
            var result = new TaskCompletionSource<InputResponse>();
            // The response carries the field's text even when Ok is false.
            Input(message, hint, title, okButton, cancelButton, text, inputType, (ok, input) => result.SetResult(new InputResponse { Ok = ok, Text = input }));
            return result.Task;
        }

        /// <summary>
        /// The answer gets whether OK was pressed and the text in the field either way.
        /// </summary>
        private void Input(string message, string hint, string title, string okButton, string cancelButton, string text, InputTypes inputType, Action<bool, string> answer)
        {
            // The EditText is made inside the main-thread action because Android views are created
            // on the main thread with the activity as context. Show then queues its own action, so
            // the dialog comes up one dispatch later.
            _dispatcher.RequestMainThreadAction(() =>
            {
                var input = new EditText(_topActivity.Activity) { Hint = hint, Text = text, InputType = inputType };
                // input.Text is read when a button or the cancel fires, so it holds what the user
                // typed rather than the initial text.
                Show(title, message, input, button => answer(button == ConfirmThreeButtonsResponse.Positive, input.Text), okButton, cancelButton);
            });
        }

        /// <summary>
        /// Shows a dialog with the buttons that have a text; answer gets the button pressed, or
        /// null when the dialog was cancelled.
        /// </summary>
        private void Show(string title, string message, View view, Action<ConfirmThreeButtonsResponse?> answer, string positive, string negative = null, string neutral = null)
        {
            _dispatcher.RequestMainThreadAction(() =>
            {
                // The positive button is set on every dialog, while negative and neutral are added
                // only when their text is not null. So Alert gets one button, ConfirmAsync and the
                // inputs get two, and ConfirmThreeButtonsAsync gets three.
                var builder = new AlertDialog.Builder(_topActivity.Activity)
                    .SetTitle(title)
                    .SetMessage(message)
                    .SetPositiveButton(positive, (sender, args) => answer(ConfirmThreeButtonsResponse.Positive));

                if (view != null)
                {
                    builder.SetView(view);
                }

                if (negative != null)
                {
                    builder.SetNegativeButton(negative, (sender, args) => answer(ConfirmThreeButtonsResponse.Negative));
                }

                if (neutral != null)
                {
                    builder.SetNeutralButton(neutral, (sender, args) => answer(ConfirmThreeButtonsResponse.Neutral));
                }

                var dialog = builder.Create();
                // Back cancels the dialog and reports null here. A button press dismisses the
                // dialog without raising this event, so a dialog does not report both a button and
                // a cancel.
                dialog.CancelEvent += (sender, args) => answer(null);
                dialog.Show();
            });
        }
    }
}
