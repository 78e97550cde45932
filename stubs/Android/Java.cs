// Stand-in for Xamarin.Android's Java interop layer (Java.Lang, Java.Util, Java.IO, Android.Runtime):
// plain .NET objects with no Java VM behind them.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) => Name = name;

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class Extensions
    {
        public static T JavaCast<T>(this IJavaObject instance) where T : class, IJavaObject => (T)instance;
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        public Object() { }
        public Object(IntPtr handle, JniHandleOwnership transfer) { }
        public IntPtr Handle => IntPtr.Zero;
        public void Dispose() => Dispose(true);
        protected virtual void Dispose(bool disposing) { }
    }

    public class Throwable : Exception
    {
        public Throwable(string message, Exception inner) : base(message, inner) { }
        public static Throwable FromException(Exception e) => new Throwable(e.Message, e);
    }

    public interface ICharSequence : IJavaObject { }

    public sealed class String : Object, ICharSequence
    {
        private readonly string _text;
        public String(string text) => _text = text;
        public override string ToString() => _text;
    }
}

namespace Java.Util
{
    public interface IIterable : IJavaObject
    {
        IIterator Iterator();
    }

    public interface IIterator : IJavaObject
    {
        bool HasNext { get; }

        Java.Lang.Object Next();
    }

    /// <summary>A Java list over .NET items, as Java collections reach the app.</summary>
    internal sealed class JavaList : Java.Lang.Object, IIterable
    {
        private readonly IList<Java.Lang.Object> _items;
        public JavaList(IList<Java.Lang.Object> items) => _items = items;
        public IIterator Iterator() => new It(_items);

        private sealed class It : Java.Lang.Object, IIterator
        {
            private readonly IList<Java.Lang.Object> _items;
            private int _next;
            public It(IList<Java.Lang.Object> items) => _items = items;
            public bool HasNext => _next < _items.Count;
            public Java.Lang.Object Next() => _items[_next++];
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) => Path = path;
        public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child)) { }

        public string Path { get; }

        public bool Delete()
        {
            if (!System.IO.File.Exists(Path))
                return false;
            System.IO.File.Delete(Path);
            return true;
        }

        public override string ToString() => Path;
    }
}
