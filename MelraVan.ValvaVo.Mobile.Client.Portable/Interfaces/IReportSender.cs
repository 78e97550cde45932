/*
 * Takes text and exceptions, each tagged with a sender and a method name; Send is the awaitable
 * dispatch step.
 */
using System;
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IReportSender
    {
        void WriteText(object sender, string method, string text);

        void WriteException(object sender, string method, Exception exception);

        Task Send();
    }
}
