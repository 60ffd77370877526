/*
 * Disposable model that exposes impediments as an MTObservableCollection and removes them by id
 * with a solved flag.
 */
using System;

namespace PluginsManager
{
    public interface IImpedimentQueueDataModel : IDisposable
    {
        void Init();
        MTObservableCollection<IManagedImpediment> impediments { get; }

        void RemoveImpediment(int id, bool bSolvedOk);
        void Refresh();
    }
}
