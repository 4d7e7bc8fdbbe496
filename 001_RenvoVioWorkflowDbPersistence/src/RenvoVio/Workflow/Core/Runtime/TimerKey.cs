/*
 * Identifies a timer by its process id and timer name, with value equality so keys built from the
 * same pair match in dictionaries and sets.
 */
using System;
using System.Runtime.Serialization;

namespace RenvoVio.Workflow.Core.Runtime
{
    /// <summary>
    /// Names a timer: the process it belongs to and the timer's name.
    /// </summary>
    [DataContract]
    public class TimerKey : IEquatable<TimerKey>
    {
        [DataMember]
        public Guid ProcessId { get; set; }

        [DataMember]
        public string TimerName { get; set; }

        public bool Equals(TimerKey other)
        {
            // Names compare ordinally and case-sensitively. A null name equals only another null
            // name.
            return other != null && ProcessId == other.ProcessId && TimerName == other.TimerName;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TimerKey);
        }

        public override int GetHashCode()
        {
            // A null name hashes as an empty string, so equal keys always hash alike.
            return ProcessId.GetHashCode() ^ (TimerName ?? string.Empty).GetHashCode();
        }
    }
}
