/*
 * Builds report HTML into a StringBuilder as nested tables and radio-button tabs. Wrapper methods
 * write an opening tag, run a callback on the same builder, then write the closing tag, so content
 * lands between the tags. AppendObjects writes one table row per item. A complex item gets one
 * cell per simple property that is not marked with VehicleReportIgnoreAttribute, and a simple or
 * null item gets a single cell. The tab helpers pair a radio input "tab-{index}" with a content
 * div "content-{index}", so callers must use the same index for both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using MvvmCross.Core.Platform;
using MelraVan.ValvaVo.Mobile.Client.Portable.Attributes;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Extensions
{
    internal static class ReportHtmlRendererExtensions
    {
        public static void AppendTableRow(this StringBuilder htmlBuilder, Action<StringBuilder> action)
        {
            htmlBuilder.Append("<tr>");
            action.Invoke(htmlBuilder);
            htmlBuilder.Append("</tr>");
        }

        public static void AppendObjects<T>(this StringBuilder htmlBuilder, IEnumerable<T> objs)
        {
            // A null sequence writes no rows instead of throwing.
            objs = objs ?? Enumerable.Empty<T>();

            foreach (var obj in objs)
            {
                htmlBuilder.AppendObject(obj);
            }
        }

        /// <summary>
        /// A type is simple if it is primitive, one of the listed types, or Nullable of a simple
        /// type, checked recursively. For example, int? is generic Nullable&lt;&gt; over primitive
        /// int and gives true.
        /// </summary>
        public static bool IsSimpleType(Type type)
        {
            var typeInfo = type.GetTypeInfo();

            return typeInfo.IsPrimitive ||
                   new[] {
                       typeof(Enum),
                       typeof(string),
                       typeof(decimal),
                       typeof(DateTime),
                       typeof(DateTimeOffset),
                       typeof(TimeSpan),
                       typeof(Guid)
                   }.Contains(type) ||
                   typeInfo.IsGenericType &&
                   type.GetGenericTypeDefinition() == typeof(Nullable<>) &&
                   IsSimpleType(type.GetGenericArguments()[0]);
        }

        public static void AppendObject<T>(this StringBuilder htmlBuilder, T obj)
        {
            htmlBuilder.AppendTableRow(html =>
            {
                // A null object is treated as simple, so HtmlEncode(null) appends nothing and the
                // row holds one empty cell.
                if (obj != null && !IsSimpleType(obj.GetType()))
                {
                    // The ignore attribute is looked up on the property as declared on the static
                    // type T, not on obj's runtime type.
                    var dict = obj
                        .ToSimplePropertyDictionary()
                        .Where(kv => typeof(T).GetRuntimeProperty(kv.Key).GetCustomAttribute<VehicleReportIgnoreAttribute>() == null)
                        .ToDictionary(kv => kv.Key, kv => kv.Value);

                    foreach (var value in dict.Values)
                    {
                        // Cells follow the dictionary's enumeration order, and each value is
                        // HTML-encoded before it is appended.
                        htmlBuilder.AppendTableCell(WebUtility.HtmlEncode(value));
                    }
                    // The return keeps a complex object from also getting the fallback ToString
                    // cell below.
                    return;
                }

                htmlBuilder.AppendTableCell(WebUtility.HtmlEncode(obj?.ToString()));
            });
        }

        public static void AppendTableCell(this StringBuilder htmlBuilder, Action<StringBuilder> action)
        {
            htmlBuilder.Append("<td valign=\"top\">");
            action.Invoke(htmlBuilder);
            htmlBuilder.Append("</td>");
        }

        public static void AppendTableRow(this StringBuilder htmlBuilder, string content)
        {
            htmlBuilder.AppendTableRow(html =>
            {
                html.Append(content);
            });
        }

        public static void AppendTableCell(this StringBuilder htmlBuilder, string content)
        {
            htmlBuilder.AppendTableCell(html =>
            {
                html.Append(content);
            });
        }

        public static void AppendTable(this StringBuilder htmlBuilder, Action<StringBuilder> action, string attributes = null)
        {
            // Attributes are inserted raw after cellpadding; a null value interpolates as nothing.
            htmlBuilder.Append($"<table cellpadding=\"5\" {attributes}>");
            action.Invoke(htmlBuilder);
            htmlBuilder.Append("</table>");
        }

        internal static void AppendReportTableCell<T>(this StringBuilder htmlBuilder, IEnumerable<T> objs, string attributes = null)
        {
            // Puts a whole table of objs inside a single cell, one row per object.
            htmlBuilder.AppendTableCell(cell => cell.AppendTable(table => table.AppendObjects(objs), attributes));
        }

        internal static void AppendTab(this StringBuilder htmlBuilder, string header, int index, string attributes = null)
        {
            htmlBuilder.Append("<div class=\"tab\">");
            // Every tab shares the radio group name, so only one tab can be checked at a time;
            // attributes can carry extra markup such as a checked state.
            htmlBuilder.Append($"<input type=\"radio\" id=\"tab-{index}\" value=\"{index}\" name=\"tab-group-1\" {attributes}>");
            // The header text is written without encoding.
            htmlBuilder.Append($"<label for=\"tab-{index}\">{header}</label>");
            htmlBuilder.Append("</div>");
        }

        internal static void AppendTabContent(this StringBuilder htmlBuilder, Action<StringBuilder> action, int index)
        {
            // The id suffix must match the index passed to AppendTab for the same tab.
            htmlBuilder.Append($"<div class=\"content\" id=\"content-{index}\">");
            htmlBuilder.Append("<p>");
            action.Invoke(htmlBuilder);
            htmlBuilder.Append("</p>");
            htmlBuilder.Append("</div>");
        }

        internal static void AppendReportTab(this StringBuilder htmlBuilder, string header, int index, string attributes = null)
        {
            htmlBuilder.AppendTab(header, index, attributes);
        }

        internal static void AppendReportTabContent<T>(this StringBuilder htmlBuilder, IEnumerable<T> objs, int index)
        {
            htmlBuilder.AppendTabContent(content => content.AppendTable(table => table.AppendObjects(objs)), index);
        }
    }
}
