/*
 * Stores each runtime's timer table as DataContract XML in the Timer column of one WorkflowRuntime
 * row, keyed by runtime id. SaveTimer serializes the timer dictionary, then inserts or updates
 * that row. LoadTimer reads the row, creating an empty one if it is missing, and rebuilds a
 * RuntimeTimer from the XML. Both database steps run inside the predefined transaction scope and
 * call Complete only after SubmitChanges succeeds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using RenvoVio.Common;
using RenvoVio.Workflow.Core.Runtime;
using RenvoVio.Workflow.Core.Persistence;

namespace RenvoVio.Workflow.DbPersistence
{
    public class RuntimePersistence : DbProvider, IRuntimePersistence
    {
        public RuntimePersistence(string connectionStringName) : base(connectionStringName)
        {
        }

        public void SaveTimer(Guid runtimeId, RuntimeTimer timer)
        {
            string serializedTimer;

            // LoadTimer uses this same dictionary type, so the XML written here matches what it
            // reads back.
            var serializer = new DataContractSerializer(typeof(Dictionary<TimerKey, DateTime>));
            using (var str = new StringWriter())
            {
                using (var writer = XmlWriter.Create(str))
                {
                    serializer.WriteObject(writer, timer.Timers);
                    // The XmlWriter buffers output, so it is flushed before the StringWriter's
                    // text is taken.
                    writer.Flush();
                    serializedTimer = str.ToString();
                }
            }

            using (var ts = PredefinedTransactionScopes.ReadUncommittedSupressedScope)
            {
                  using (WorkflowPersistenceModelDataContext context = CreateContext())
                  {
                      var wr = context.WorkflowRuntimes.FirstOrDefault(r => r.RuntimeId == runtimeId);
                      // A missing row is inserted and an existing row is overwritten, so each
                      // runtime keeps one timer value; nothing reaches the database until
                      // SubmitChanges.
                      if (wr == null)
                      {
                          wr = new WorkflowRuntime
                          {
                              RuntimeId = runtimeId,
                              Timer = serializedTimer
                          };
                          context.WorkflowRuntimes.InsertOnSubmit(wr);
                      }
                      else
                      {
                          wr.Timer = serializedTimer;
                      }

                      context.SubmitChanges();
                  }

                // Complete is reached only if SubmitChanges did not throw.
                ts.Complete();
            }
        }

        public RuntimeTimer LoadTimer(Guid runtimeId)
        {
            string serializedTimer;
            using (var ts = PredefinedTransactionScopes.ReadUncommittedSupressedScope)
            {
                using (WorkflowPersistenceModelDataContext context = CreateContext())
                {
                    var wr = context.WorkflowRuntimes.FirstOrDefault(r => r.RuntimeId == runtimeId);
                    // Loading an unknown runtime id writes a new row with an empty Timer, so a
                    // load can also insert.
                    if (wr == null)
                    {
                        wr = new WorkflowRuntime
                            {
                                RuntimeId = runtimeId,
                                Timer = string.Empty
                            };
                        context.WorkflowRuntimes.InsertOnSubmit(wr);
                    }
                    serializedTimer = wr.Timer;
                    context.SubmitChanges();
                }
                ts.Complete();
            }

            // A null or empty value, as in a freshly created row, gives an empty timer instead of
            // reaching the deserializer.
            if (string.IsNullOrEmpty(serializedTimer))
            {
                return new RuntimeTimer();
            }

            var serializer= new DataContractSerializer(typeof(Dictionary<TimerKey, DateTime>));
            using (var str = new StringReader(serializedTimer))
            {
                using (var reader = XmlReader.Create(str))
                {
                    return new RuntimeTimer(serializer.ReadObject(reader) as IDictionary<TimerKey, DateTime>);
                }
            }
        }
    }
}
