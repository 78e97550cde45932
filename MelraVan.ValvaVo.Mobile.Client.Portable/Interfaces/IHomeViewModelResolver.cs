/*
 * Returns the Type of the view model to use as home.
 */
using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IHomeViewModelResolver
    {
        Type Resolve();
    }
}
