/*
 * Persists typed values in the app's default SharedPreferences. The static methods take a Context,
 * so receivers and services can use them before dependency injection is set up, and the
 * IKeyValueStorage instance methods pass the application context. GetKey and SetKey pick the
 * stored form from the type argument, so a key must be read with the same T it was written with.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Preferences;
using MvvmCross.Platform.Droid;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using Newtonsoft.Json;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class AndroidKeyValueStorage : IKeyValueStorage
    {
        public const string Name = "Settings";

        private readonly IMvxAndroidGlobals _androidGlobals;

        public AndroidKeyValueStorage(IMvxAndroidGlobals androidGlobals)
        {
            _androidGlobals = androidGlobals;
        }

        /// <summary>
        /// Returns default(T) when the key is absent rather than the type-specific fallback GetKey
        /// would read; for bool both are false.
        /// </summary>
        public static T GetKeyOrDefault<T>(Context context, string key)
        {
            if (!HasKey(context, key))
            {
                return default;
            }

            return GetKey<T>(context, key);
        }

        public static T GetKey<T>(Context context, string key)
        {
            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);

            T result;

            // Enums share the int branch and are stored as their numeric value.
            if (typeof(T) == typeof(int) || typeof(T).IsEnum)
            {
                result = (T)Convert.ChangeType(sharedPreferences.GetInt(key, 0), typeof(int));
            }
            else if (typeof(T) == typeof(bool))
            {
                result = (T)Convert.ChangeType(sharedPreferences.GetBoolean(key, false), typeof(T));
            }
            else if (typeof(T) == typeof(string))
            {
                result = (T)Convert.ChangeType(sharedPreferences.GetString(key, null), typeof(T));
            }
            else if (typeof(T) == typeof(float))
            {
                result = (T)Convert.ChangeType(sharedPreferences.GetFloat(key, 0), typeof(T));
            }
            else if (typeof(T) == typeof(TimeSpan))
            {
                // Stored as whole seconds, so a stored 90 reads back as 00:01:30.
                return (T)(object)TimeSpan.FromSeconds(sharedPreferences.GetInt(key, 0));
            }
            else if (typeof(T) == typeof(DateTime))
            {
                var dateTime = sharedPreferences.GetString(key, null);
                // An absent or empty value reads as DateTime.MinValue. A string not in the exact
                // pattern makes ParseExact throw FormatException.
                return (T)(object)(string.IsNullOrEmpty(dateTime)
                    ? default(DateTime)
                    : DateTime.ParseExact(dateTime, "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture));
            }
            else if (typeof(T) == typeof(Guid))
            {
                // A missing or unparsable string leaves guid as Guid.Empty.
                Guid.TryParse(sharedPreferences.GetString(key, null), out var guid);
                result = (T)(object)guid;
            }
            else
            {
                // Any other type, including nullable ones such as int?, is kept as JSON text.
                // Absent or empty text reads as default(T).
                var value = sharedPreferences.GetString(key, null);
                result = string.IsNullOrEmpty(value)
                    ? default
                    : JsonConvert.DeserializeObject<T>(value);
            }

            return result;
        }

        public static void SetKey<T>(Context context, string key, T value)
        {
            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
            var editor = sharedPreferences.Edit();

            if (typeof(T) == typeof(int) || typeof(T).IsEnum)
            {
                editor.PutInt(key, Convert.ToInt32(value));
            }
            else if (typeof(T) == typeof(bool))
            {
                editor.PutBoolean(key, Convert.ToBoolean(value));
            }
            else if (typeof(T) == typeof(string))
            {
                editor.PutString(key, Convert.ToString(value));
            }
            else if (typeof(T) == typeof(float))
            {
                editor.PutFloat(key, Convert.ToSingle(value));
            }
            else if (typeof(T) == typeof(Guid))
            {
                editor.PutString(key, value.ToString());
            }
            else if (typeof(T) == typeof(TimeSpan))
            {
                // Fractional seconds are truncated, so 90.7 seconds is stored as 90.
                editor.PutInt(key, (int)((TimeSpan)(object)value).TotalSeconds);
            }
            else if (typeof(T) == typeof(DateTime))
            {
                // The pattern keeps whole seconds only and drops the DateTimeKind, so milliseconds
                // are lost on a round trip.
                var dateTimeString = ((DateTime)(object)value).ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                editor.PutString(key, dateTimeString);
            }
            else
            {
                var jsonConvertValue = JsonConvert.SerializeObject(value);
                editor.PutString(key, jsonConvertValue);
            }

            // Commit writes synchronously, so the value is stored when SetKey returns; its success
            // result is not checked.
            editor.Commit();
        }

        /// <summary>
        /// Reports presence only: a key holding the type's zero value still counts as present.
        /// </summary>
        public static bool HasKey(Context context, string key)
        {
            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
            return sharedPreferences.Contains(key);
        }

        public static void RemoveKey(Context context, string key)
        {
            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);

            var editor = sharedPreferences.Edit();

            editor.Remove(key);

            editor.Commit();
        }

        /// <summary>
        /// All four instance methods route to the static ones with the application context, so no
        /// activity reference is kept.
        /// </summary>
        public T Get<T>(string key)
        {
            return GetKey<T>(_androidGlobals.ApplicationContext, key);
        }

        public void Set<T>(string key, T value)
        {
            SetKey(_androidGlobals.ApplicationContext, key, value);
        }

        public bool Has(string key)
        {
            return HasKey(_androidGlobals.ApplicationContext, key);
        }

        public void Remove(string key)
        {
            RemoveKey(_androidGlobals.ApplicationContext, key);
        }
    }
}
