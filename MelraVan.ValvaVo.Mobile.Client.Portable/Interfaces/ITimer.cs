/*
 * Timer that raises Elapsed; Start takes an interval and a delay that defaults to a zero TimeSpan.
 */
using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ITimer
    {
        void Start(TimeSpan interval, TimeSpan delay = new TimeSpan());

        void Stop();

        void Restart();

        event EventHandler Elapsed;
    }
}
