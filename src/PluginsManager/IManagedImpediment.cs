/*
 * Base impediment contract that identifies the requester and id and reports the outcome through
 * Processed.
 */
using System;

namespace PluginsManager
{
    public interface IManagedImpediment : IDisposable
    {
        string requester { get; }
        int id { get; }

        void Processed(bool bSolvedOk);
    }
}
