/*
 * Empty MvvmCross presentation hint, recognized by its type alone.
 */
using MvvmCross.Core.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ShowMapPresentationHint : MvxPresentationHint
    {
    }
}
