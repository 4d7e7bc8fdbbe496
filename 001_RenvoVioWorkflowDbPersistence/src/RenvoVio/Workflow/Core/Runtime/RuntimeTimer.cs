using System;
using System.Collections.Generic;

namespace RenvoVio.Workflow.Core.Runtime
{
    /// <summary>
    /// The pending timers of a workflow runtime and when each is due.
    /// </summary>
    public class RuntimeTimer
    {
        public RuntimeTimer()
        {
            Timers = new Dictionary<TimerKey, DateTime>();
        }

        public RuntimeTimer(IDictionary<TimerKey, DateTime> timers)
        {
            Timers = new Dictionary<TimerKey, DateTime>(timers);
        }

        public Dictionary<TimerKey, DateTime> Timers { get; private set; }
    }
}
