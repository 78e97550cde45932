/*
 * Shows the settings page inside a pager fragment. Subscription and tracker status are rendered as
 * colored text, and the fragment manages collapsible panels and an instruction pointer.
 * OnCreateView finds the views, binds three fragment properties and one layout's visibility to the
 * view-model, and registers the fragment as a scroll listener. The property setters write into
 * views found there, so those lookups must happen before the bindings are applied. Click handlers
 * are attached in OnResume and removed in OnPause. The settings and subscription panels are
 * toggled by local flags, and the subscription panel only for dispatchers.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MelraVan.ValvaVo.Mobile.Client.Android.Converters;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    [Register("melravan.valvavo.mobile.client.android.views.SettingsView")]
    public class SettingsView : ViewPagerFragment<SettingsViewModel>, ViewTreeObserver.IOnScrollChangedListener
    {
        /// <summary>
        /// Green marks active states; inactive states use gray.
        /// </summary>
        static readonly Color EnabledColor = Color.ParseColor("#FF39B54A");

        /// <summary>
        /// Backing fields for the bound properties; each setter redraws its text view from the new
        /// value.
        /// </summary>
        bool _isSubscriptionActive;
        bool _isTrackerEnabled;
        bool _hasInstruction1;

        ScrollView _scrollView;
        EditText _endDateEditText;
        RelativeLayout _toggleSettingsButton;
        LinearLayout _allSettingsLayout;
        RelativeLayout _toggleSubscriptionButton;
        TextView _toggleSubscriptionTextView;
        TextView _trackerTextView;
        LinearLayout _subscriptionPanel;
        RelativeLayout _settingsInstructionLayout1;
        RelativeLayout _settingsInstructionLayout2;

        /// <summary>
        /// Both flags start false, so the first click on each toggle makes its panel Visible.
        /// </summary>
        bool _isSubscriptionVisible;
        bool _isAllSettingsVisible;


        public bool IsSubscriptionActive
        {
            get => _isSubscriptionActive;
            set
            {
                _isSubscriptionActive = value;
                // The text is a bold heading followed by a colored status. When active, the end
                // date is formatted as day.month.year. The date is read only when this setter
                // runs, so changing the date alone does not redraw this text.
                var builder = new SpannableStringBuilder();
                var boldStyle = new StyleSpan(TypefaceStyle.Bold);
                var head = Application.Context.Resources.GetString(Resource.String.subscription_status) + " ";
                builder.Append(head, boldStyle, SpanTypes.ExclusiveExclusive);
                if (_isSubscriptionActive)
                {
                    var status = $"{Application.Context.Resources.GetString(Resource.String.valid_until)} {ViewModel.SubscriptionEndDate:dd.MM.yyyy}";
                    builder.Append(status, new ForegroundColorSpan(EnabledColor), SpanTypes.ExclusiveExclusive);
                }
                else
                {
                    builder.Append(Application.Context.Resources.GetString(Resource.String.invalid), new ForegroundColorSpan(Color.Gray), SpanTypes.ExclusiveExclusive);
                }
                _toggleSubscriptionTextView.TextFormatted = builder;
            }
        }

        public bool IsTrackerEnabled
        {
            get => _isTrackerEnabled;
            set
            {
                _isTrackerEnabled = value;

                // Chooses the enabled or disabled string and colors it; the value comes from the
                // view-model's IsEnabled binding.
                var builder = new SpannableStringBuilder();
                if (_isTrackerEnabled)
                {
                    builder.Append(Application.Context.Resources.GetString(Resource.String.tracker_enabled), new ForegroundColorSpan(EnabledColor), SpanTypes.ExclusiveExclusive);
                }
                else
                {
                    builder.Append(Application.Context.Resources.GetString(Resource.String.tracker_disabled), new ForegroundColorSpan(Color.Gray), SpanTypes.ExclusiveExclusive);
                }
                _trackerTextView.TextFormatted = builder;
            }
        }

        public bool HasInstruction1
        {
            get => _hasInstruction1;
            set
            {
                // Acts only on a change, so repeating the same value does not scroll again.
                // Posting defers the full scroll until after layout, so it reaches the bottom of
                // any newly shown content.
                if (_hasInstruction1 != value)
                {
                    _hasInstruction1 = value;
                    if (_hasInstruction1)
                    {
                        _scrollView.Post(() =>
                        {
                            _scrollView.FullScroll(FocusSearchDirection.Down);
                        });
                    }
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = this.BindingInflate(Resource.Layout.view_settings, null);

            _endDateEditText = view.FindViewById<EditText>(Resource.Id.settings_end_date);
            _toggleSettingsButton = view.FindViewById<RelativeLayout>(Resource.Id.settings_all_toggle_layout);
            _subscriptionPanel = view.FindViewById<LinearLayout>(Resource.Id.settings_subscription_panel);
            _settingsInstructionLayout1 = view.FindViewById<RelativeLayout>(Resource.Id.settings_instructionsLayout1);
            _settingsInstructionLayout2 = view.FindViewById<RelativeLayout>(Resource.Id.settings_instructionsLayout2);
            _trackerTextView = view.FindViewById<TextView>(Resource.Id.settings_tracker_status);
            _toggleSubscriptionButton = view.FindViewById<RelativeLayout>(Resource.Id.settings_subscription_toggle_layout);
            _toggleSubscriptionTextView = view.FindViewById<TextView>(Resource.Id.settings_subscription_status);
            _allSettingsLayout = view.FindViewById<LinearLayout>(Resource.Id.settings_toggle_layout);

            // Not focusable, so a tap raises Click and opens the date dialog instead of the
            // keyboard.
            _endDateEditText.Focusable = false;
            _scrollView = view.FindViewById<ScrollView>(Resource.Id.settings_scroll_view);

            var set = this.CreateBindingSet<SettingsView, SettingsViewModel>();
            set.Bind(this).For(x => x.IsSubscriptionActive).To(x => x.IsSubscriptionActive);
            set.Bind(this).For(x => x.IsTrackerEnabled).To(x => x.IsEnabled);

            // HasInstruction1 drives both this fragment property and, through the converter, the
            // visibility of the second instruction layout.
            set.Bind(this).For(x => x.HasInstruction1).To(x => x.UserInstructor.HasInstruction1);

            set.Bind(_settingsInstructionLayout2).For(x => x.Visibility).To(x => x.UserInstructor.HasInstruction1).WithConversion(new BoolToVisibilityConverter(), null);

            // OnScrollChanged below repositions the instruction pointer on every scroll of this
            // view.
            _scrollView.ViewTreeObserver.AddOnScrollChangedListener(this);
            set.Apply();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            _endDateEditText.Click += OnEndDateClick;
            _toggleSettingsButton.Click += OnToggleSettings;
            _toggleSubscriptionButton.Click += OnToggleSubscription;
        }

        private void OnEndDateClick(object sender, System.EventArgs e)
        {
            // The Android date picker counts months from zero, so one is subtracted; for example,
            // March (3) is passed as 2.
            new DatePickerDialog(Activity, OnEndDateSet, ViewModel.SubscriptionEndDate.Year, ViewModel.SubscriptionEndDate.Month - 1, ViewModel.SubscriptionEndDate.Day).Show();
        }
        private void OnEndDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // e.Date is already a normal DateTime, so it is stored without adjusting the month.
            ViewModel.SubscriptionEndDate = e.Date;
        }

        private void OnToggleSettings(object sender, System.EventArgs e)
        {
            _isAllSettingsVisible = !_isAllSettingsVisible;
            _allSettingsLayout.Visibility = _isAllSettingsVisible ? ViewStates.Visible : ViewStates.Gone;

            if (_isAllSettingsVisible)
            {
                // Each time the panel opens, a new binding set binds the same two targets again.
                var set = this.CreateBindingSet<SettingsView, SettingsViewModel>();
                set.Bind(this).For(x => x.HasInstruction1).To(x => x.UserInstructor.HasInstruction1);

                set.Bind(_settingsInstructionLayout2).For(x => x.Visibility).To(x => x.UserInstructor.HasInstruction1).WithConversion(new BoolToVisibilityConverter(), null);

                set.Apply();
            }
        }

        private void OnToggleSubscription(object sender, System.EventArgs e)
        {
            // For non-dispatchers the click is ignored and the panel keeps its state.
            if (ViewModel.UserCredentials.IsDispatcher)
            {
                _isSubscriptionVisible = !_isSubscriptionVisible;
                _subscriptionPanel.Visibility = _isSubscriptionVisible ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            _endDateEditText.Click -= OnEndDateClick;
            _toggleSettingsButton.Click -= OnToggleSettings;
            _toggleSubscriptionButton.Click -= OnToggleSubscription;
        }

        public void OnScrollChanged()
        {
            // The pointer is moved only while the first instruction is shown.
            if (_hasInstruction1)
            {
                var view = View;
                Activity.OnWindowFocusChanged(true);

                LinearLayout toggleLayout = view.FindViewById<LinearLayout>(Resource.Id.settings_toggle_layout);
                int[] toggleLocation = new int[2];
                toggleLayout.GetLocationOnScreen(toggleLocation);
                ImageView instructionPointer = view.FindViewById<ImageView>(Resource.Id.settings_instruction2_pointer);
                // The pointer's Y is the toggle's top on screen minus the pointer height and the
                // toggle height. For example, a top of 800, a pointer of 60 and a toggle of 100
                // give 640.
                instructionPointer.SetY(toggleLocation[1] - instructionPointer.Height - toggleLayout.Height);
            }
        }
    }
}
