namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    /// <summary>
    /// The result type of a service call whose answer is ignored.
    /// </summary>
    public class Nothing
    {
    }
}
