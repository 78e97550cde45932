/*
 * Empty MvvmCross presentation hint; a presenter acts on its type alone.
 */
using MvvmCross.Core.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class HideMapPresentationHint : MvxPresentationHint
    {
    }
}
