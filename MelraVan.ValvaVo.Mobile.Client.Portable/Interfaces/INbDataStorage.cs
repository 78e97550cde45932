/*
 * Store of NbData records: save one, read a given count, delete by Guid, fetch the last record,
 * and count them.
 */
using System;
using System.Collections.Generic;

using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbDataStorage
    {
        IEnumerable<NbData> GetData(int count);

        void SaveData(NbData data);

        void DeleteData(Guid id);

        NbData GetLastData();

        int GetCount();
    }
}
