using System;
using RenvoVio.Workflow.Core.Runtime;

namespace RenvoVio.Workflow.Core.Persistence
{
    /// <summary>
    /// Stores a workflow runtime's state.
    /// </summary>
    public interface IRuntimePersistence
    {
        void SaveTimer(Guid runtimeId, RuntimeTimer timer);

        RuntimeTimer LoadTimer(Guid runtimeId);
    }
}
