// Stand-in for Xamarin.Android's views and drawing (Android.Views, Android.Widget, Android.Webkit,
// Android.Text, Android.Util, Android.Graphics): no layout file is parsed; a root view makes each
// child the code looks up by id on first lookup and keeps it. Widgets keep values and raise events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Android.Content;
using Android.Device;
using Android.OS;
using Android.Util;
using Java.Lang;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        private Dictionary<int, View> _children;
        private ViewTreeObserver _observer;
        public View() { }
        public View(Context context) => Context = context;

        public Context Context { get; internal set; }
        public int Id { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Focusable { get; set; } = true;
        /// <summary>
        /// Sizes are always 0 here, unlike Android, where they come from measure and layout.
        /// </summary>
        public int Height => 0;
        public int MeasuredHeight => 0;
        public float Y { get; private set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams();
        public ViewTreeObserver ViewTreeObserver => _observer = _observer ?? new ViewTreeObserver();
        public IBinder WindowToken { get; } = new Binder();
        public event EventHandler Click;

        /// <summary>The view with <paramref name="id"/>: made as a <typeparamref name="T"/> on first lookup, the same object after.</summary>
        public T FindViewById<T>(int id) where T : View
        {
            // An unknown id gives a new view in this stub, unlike Android, which returns null for
            // an id not in the hierarchy.
            if (id == Id)
                return (T)this;
            _children = _children ?? new Dictionary<int, View>();
            if (!_children.TryGetValue(id, out var view))
            {
                var ctor = typeof(T).GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
                _children[id] = view = ctor != null ? (View)ctor.Invoke(new object[] { Context, null }) : (View)Activator.CreateInstance(typeof(T), true);
                view.Context = Context;
                view.Id = id;
            }
            return (T)view;
        }

        /// <summary>
        /// The resource and root are ignored, so this gives an empty ViewGroup instead of the
        /// inflated layout.
        /// </summary>
        public static View Inflate(Context context, int resource, ViewGroup root) => new ViewGroup(context);

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public bool Post(Action action) => Phone.TryPost(action);
        /// <summary>
        /// The location is always (0, 0), unlike Android, which reports the view's position on
        /// screen.
        /// </summary>
        public void GetLocationOnScreen(int[] location) => location[0] = location[1] = 0;
        public virtual void SetY(float y) => Y = y;
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup() { }
        public ViewGroup(Context context) : base(context) { }

        public class LayoutParams : Java.Lang.Object
        {
            public int Height { get; set; }
            public int Width { get; set; }
        }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        private readonly List<IOnScrollChangedListener> _scrollListeners = new List<IOnScrollChangedListener>();
        public void AddOnScrollChangedListener(IOnScrollChangedListener listener) => _scrollListeners.Add(listener);
        internal void DispatchOnScrollChanged() => new List<IOnScrollChangedListener>(_scrollListeners).ForEach(l => l.OnScrollChanged());

        public interface IOnScrollChangedListener
        {
            void OnScrollChanged();
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context) => Context = context;

        public Context Context { get; }
    }

    public interface IMenuItem { }

    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum FocusSearchDirection { Up = 33, Down = 130 }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = int.MinValue }
}

namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager() { }
        /// <summary>
        /// The call always reports true and nothing is hidden.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;
    }

    [Flags]
    public enum HideSoftInputFlags { None = 0 }
}

namespace Android.Widget
{
    using Android.Views;

    public class TextView : View
    {
        public TextView() { }
        public TextView(Context context) : base(context) { }

        public ICharSequence TextFormatted { get; set; }
        public string Hint { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public string Text
        {
            get => TextFormatted?.ToString();
            set => TextFormatted = new Android.Text.SpannableStringBuilder(value);
        }
    }

    public class EditText : TextView
    {
        public EditText() { }
        public EditText(Context context) : base(context) { }
    }

    public class Button : TextView { }

    public class CompoundButton : Button
    {
        private bool _checked;

        public virtual bool Checked
        {
            get => _checked;
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                }
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) => IsChecked = isChecked;

            public bool IsChecked { get; }
        }
    }

    public class ToggleButton : CompoundButton { }
    public class ImageView : View { }
    public class ImageButton : ImageView { }
    public class LinearLayout : ViewGroup { }
    public class RelativeLayout : ViewGroup { }
    public class FrameLayout : ViewGroup { }

    public class ScrollView : FrameLayout
    {
        /// <summary>
        /// No scroll happens and the direction is ignored. Only the scroll listeners are notified,
        /// and the result is always true.
        /// </summary>
        public bool FullScroll(FocusSearchDirection direction)
        {
            ViewTreeObserver.DispatchOnScrollChanged();
            return true;
        }
    }

    public class Toast : Java.Lang.Object
    {
        private readonly string _text;
        private Toast(string text) => _text = text;
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        /// <summary>
        /// The toast is written out through Phone.Show, and the duration is ignored.
        /// </summary>
        public virtual void Show() => Phone.Show("[toast]", _text);
    }

    public enum ToastLength { Short = 0, Long = 1 }
}

namespace Android.Webkit
{
    public class WebView : Android.Views.ViewGroup
    {
        public virtual WebSettings Settings { get; } = new WebSettings();
        /// <summary>
        /// The empty body loads nothing.
        /// </summary>
        public virtual void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) { }
    }

    public class WebSettings : Java.Lang.Object
    {
        public int DefaultFontSize { get; set; }
        public bool JavaScriptEnabled { get; set; }
    }
}

namespace Android.Text
{
    public class SpannableStringBuilder : Java.Lang.Object, ICharSequence
    {
        private readonly StringBuilder _text = new StringBuilder();
        public SpannableStringBuilder() { }
        public SpannableStringBuilder(string text) => _text.Append(text);

        /// <summary>
        /// The span and flags are dropped, so only the plain text is kept.
        /// </summary>
        public SpannableStringBuilder Append(string text, Java.Lang.Object what, SpanTypes flags)
        {
            _text.Append(text);
            return this;
        }

        public override string ToString() => _text.ToString();
    }

    public enum SpanTypes { ExclusiveExclusive = 33 }

    [Flags]
    public enum InputTypes { ClassText = 1, ClassNumber = 2 }
}

namespace Android.Text.Style
{
    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(Android.Graphics.TypefaceStyle style) { }
    }

    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(int color) { }
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }

    public static class Log
    {
        public static int Info(string tag, string msg)
        {
            Phone.Log($"I/{tag}: {msg}");
            return 0;
        }

        public static int Error(string tag, Throwable tr, string msg)
        {
            Phone.Log($"E/{tag}: {msg} {tr?.InnerException}");
            return 0;
        }
    }
}

namespace Android.Graphics
{
    using Android.Content.Res;

    /// <summary>A bitmap's size and format; no pixels are kept.</summary>
    public class Bitmap : Java.Lang.Object
    {
        private readonly Config _config;

        internal Bitmap(int width, int height, Config config)
        {
            Width = width;
            Height = height;
            _config = config;
        }

        public int Width { get; }
        public int Height { get; }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight, src._config);
        public Config GetConfig() => _config;

        public class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
        }
    }

    public static class BitmapFactory
    {
        /// <summary>The system resources hold no app drawable (null); app drawables are 48 by 48 shapes.</summary>
        public static Bitmap DecodeResource(Resources res, int id) => res == Resources.System ? null : new Bitmap(48, 48, Bitmap.Config.Argb8888);

        /// <summary>Reads the size from a PNG header.</summary>
        public static Bitmap DecodeStream(Stream stream)
        {
            var header = new byte[24];
            // Unlike Android, which decodes any image format and gives null on bad data, this
            // reads only the width and height fields with no signature check. A stream shorter
            // than 24 bytes throws.
            stream.ReadExactly(header);
            return new Bitmap(System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(16)),
                System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(20)), Bitmap.Config.Argb8888);
        }
    }

    public class Canvas : Java.Lang.Object
    {
        public Canvas(Bitmap bitmap)
        {
            Width = bitmap.Width;
            Height = bitmap.Height;
        }

        public int Width { get; }
        public int Height { get; }

        /// <summary>
        /// Drawing calls have empty bodies, so a bitmap's pixels never change.
        /// </summary>
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, Matrix matrix, Paint paint) { }
        public void DrawColor(Color color) { }
        public void DrawText(string text, float x, float y, Paint paint) { }
    }

    public class Matrix : Java.Lang.Object { }

    /// <summary>Text metrics scale with the size as a typical sans font's.</summary>
    public class Paint : Java.Lang.Object
    {
        public Paint() { }
        public Paint(PaintFlags flags) { }

        public Color Color { get; set; }
        public float TextSize { get; set; } = 12;
        public Align TextAlign { get; set; }

        public float Ascent() => -0.93f * TextSize;
        public float Descent() => 0.24f * TextSize;
        public float MeasureText(string text) => 0.55f * TextSize * (text?.Length ?? 0);
        public void SetStyle(Style style) { }

        public enum Align { Left, Center, Right }

        public enum Style { Fill, Stroke }
    }

    [Flags]
    public enum PaintFlags { AntiAlias = 1 }

    public enum TypefaceStyle { Normal = 0, Bold = 1 }

    public struct Color
    {
        private readonly int _argb;
        private Color(int argb) => _argb = argb;
        public static Color Blue => new Color(unchecked((int)0xFF0000FF));
        public static Color Gray => new Color(unchecked((int)0xFF808080));
        public static Color White => new Color(-1);
        public static Color Rgb(int red, int green, int blue) => new Color(unchecked((int)0xFF000000) | red << 16 | green << 8 | blue);
        public static Color ParseColor(string colorString)
        {
            // Only hex strings are understood, and a color name such as "red" makes the parse
            // throw a FormatException. Android accepts a set of color names.
            var argb = Convert.ToUInt32(colorString.TrimStart('#'), 16);
            return new Color(unchecked((int)(colorString.Length == 7 ? argb | 0xFF000000 : argb)));
        }

        public static implicit operator int(Color color) => color._argb;
    }
}
