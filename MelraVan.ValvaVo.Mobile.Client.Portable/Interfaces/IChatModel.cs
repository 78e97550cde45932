/*
 * One chat entry as shown: id, author and chat names, creation date, message text, and read and
 * IsIncom flags.
 */
using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IChatModel
    {
        Guid ID { get; set; }

        string AuthorName { get; set; }

        string Name { get; set; }

        DateTime CreateDate { get; set; }

        bool IsRead { get; set; }

        bool IsIncom { get; set; }

        string Message { get; set; }
    }
}
