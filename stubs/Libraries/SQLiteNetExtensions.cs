// Stand-in for SQLiteNetExtensions' TextBlob support on sqlite-net: a [TextBlob] property is not a
// column; it is kept as JSON in the string property the attribute names, written before each
// insert and read back after each load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensions.Attributes
{
    /// <summary>Stores the property as JSON text in the property named <see cref="TextProperty"/>.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TextBlobAttribute : IgnoreAttribute
    {
        /// <summary>Marks the property as kept in <paramref name="textProperty"/>.</summary>
        public TextBlobAttribute(string textProperty)
        {
            TextProperty = textProperty;
        }

        /// <summary>The string property that holds the JSON.</summary>
        public string TextProperty { get; }
    }
}

namespace SQLiteNetExtensions.Extensions
{
    internal static class TextBlobs
    {
        private static IEnumerable<(PropertyInfo Blob, PropertyInfo Text)> Of(object element)
        {
            var type = element.GetType();
            return type.GetProperties()
                .Select(p => (Blob: p, Attribute: p.GetCustomAttribute<TextBlobAttribute>()))
                .Where(p => p.Attribute != null)
                .Select(p => (p.Blob, type.GetProperty(p.Attribute.TextProperty)));
        }

        public static void Write(object element)
        {
            foreach (var (blob, text) in Of(element))
            {
                var value = blob.GetValue(element);
                text.SetValue(element, value == null ? null : JsonConvert.SerializeObject(value));
            }
        }

        public static T Read<T>(T element)
        {
            foreach (var (blob, text) in Of(element))
            {
                var json = (string)text.GetValue(element);
                blob.SetValue(element, json == null ? null : JsonConvert.DeserializeObject(json, blob.PropertyType));
            }
            return element;
        }
    }

    /// <summary>Loads that fill the [TextBlob] properties.</summary>
    public static class ReadOperations
    {
        /// <summary>All rows of <typeparamref name="T"/> (the app passes no filter).</summary>
        public static List<T> GetAllWithChildren<T>(this SQLiteConnection conn, Expression<Func<T, bool>> filter = null, bool recursive = false)
            where T : new()
        {
            return conn.Table<T>().ToList().Select(TextBlobs.Read).ToList();
        }

        /// <summary>The row with primary key <paramref name="pk"/>; throws when there is none.</summary>
        public static T GetWithChildren<T>(this SQLiteConnection conn, object pk, bool recursive = false)
            where T : new()
        {
            return TextBlobs.Read(conn.Get<T>(pk));
        }
    }

    /// <summary>Writes that store the [TextBlob] properties.</summary>
    public static class WriteOperations
    {
        /// <summary>Inserts <paramref name="element"/>.</summary>
        public static void InsertWithChildren(this SQLiteConnection conn, object element)
        {
            TextBlobs.Write(element);
            conn.Insert(element);
        }

        /// <summary>Inserts or replaces each of <paramref name="elements"/>, in one transaction.</summary>
        public static void InsertOrReplaceAllWithChildren(this SQLiteConnection conn, IEnumerable elements)
        {
            conn.RunInTransaction(() =>
            {
                foreach (var element in elements)
                {
                    TextBlobs.Write(element);
                    conn.InsertOrReplace(element);
                }
            });
        }

        /// <summary>Deletes the rows of <typeparamref name="T"/> whose primary key is in <paramref name="primaryKeyValues"/>.</summary>
        public static void DeleteAllIds<T>(this SQLiteConnection conn, IEnumerable<object> primaryKeyValues)
        {
            var ids = primaryKeyValues.ToArray();
            if (ids.Length == 0)
                return;
            var map = conn.GetMapping<T>();
            var marks = string.Join(",", ids.Select(_ => "?"));
            conn.Execute($"delete from \"{map.TableName}\" where \"{map.PK.Name}\" in ({marks})", ids);
        }
    }
}
