/*
 * Logging sink that takes the sending object plus either a message or an exception.
 */
using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ILog
    {
        void Info(object sender, string message);

        void Error(object sender, Exception exception);
    }
}
