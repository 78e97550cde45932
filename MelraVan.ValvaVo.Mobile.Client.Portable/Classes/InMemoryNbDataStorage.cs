/*
 * Holds NbData records in a plain list in memory, with nothing written to persistent storage.
 * GetLastData goes by insertion order while GetData sorts by Timestamp, so the two can disagree
 * about which record is the latest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class InMemoryNbDataStorage : IInMemoryNbDataStorage
    {
        private readonly IList<NbData> _data;

        public int GetCount()
        {
            return _data.Count;
        }

        public NbData GetLastData()
        {
            return _data.LastOrDefault();
        }

        public InMemoryNbDataStorage()
        {
            _data = new List<NbData>();
        }

        public IEnumerable<NbData> GetData(int count)
        {
            // Returns the newest timestamps first; a count of zero or less yields nothing, and a
            // count above the total returns every record.
            return _data.OrderByDescending(d => d.Timestamp).Take(count);
        }

        public void SaveData(NbData data)
        {
            _data.Add(data);
        }

        public void DeleteData(Guid id)
        {
            var nbData = _data.FirstOrDefault(d => d.Id == id);
            _data.Remove(nbData);
        }
    }
}
