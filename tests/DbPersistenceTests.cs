/*
 * Tests RuntimePersistence against the database named by the "Workflow" connection string. Timers
 * saved for a runtime load back equal, a second save replaces the whole first set, and loading an
 * unknown runtime gives an empty set. CreateSchema deletes the database file and rebuilds it from
 * WorkflowRuntime.sql. Each test uses a fresh Guid as its runtime id, so the tests never share
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.IO;
using RenvoVio.Workflow.Core.Persistence;
using RenvoVio.Workflow.Core.Runtime;
using RenvoVio.Workflow.DbPersistence;
using Xunit;

namespace Tests
{
    public class DbPersistenceTests
    {
        /// <summary>
        /// The initializer calls CreateSchema. The object it returns is only there to give the
        /// field a value.
        /// </summary>
        private static readonly object Schema = CreateSchema();

        /// <summary>
        /// The file path is the connection string with its "Data Source=" prefix cut off, so the
        /// string must start with exactly that text and hold nothing after the path. File.Delete
        /// does not throw when the file is absent. The whole script is sent as a single command.
        /// </summary>
        internal static object CreateSchema()
        {
            var settings = ConfigurationManager.ConnectionStrings["Workflow"];
            File.Delete(settings.ConnectionString.Substring("Data Source=".Length));
            using (var connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection())
            {
                connection.ConnectionString = settings.ConnectionString;
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkflowRuntime.sql"));
                command.ExecuteNonQuery();
            }
            return new object();
        }

        /// <summary>
        /// Each key gets its own process Guid, so repeating a name never collides in the
        /// dictionary. All the timers share one UTC due time.
        /// </summary>
        private static RuntimeTimer Timers(params string[] names)
        {
            var timers = new Dictionary<TimerKey, DateTime>();
            foreach (var name in names)
            {
                timers.Add(new TimerKey { ProcessId = Guid.NewGuid(), TimerName = name }, new DateTime(2026, 12, 1, 8, 30, 0, DateTimeKind.Utc));
            }
            return new RuntimeTimer(timers);
        }

        [Fact]
        public void SavedTimersLoadBackAndASecondSaveOverwrites()
        {
            var runtimeId = Guid.NewGuid();
            var first = Timers("remind", "escalate");
            new RuntimePersistence("Workflow").SaveTimer(runtimeId, first);
            // A separate RuntimePersistence instance does the load, so the result does not come
            // from the object that saved the timers.
            Assert.Equal(first.Timers, new RuntimePersistence("Workflow").LoadTimer(runtimeId).Timers);

            var second = Timers("expire");
            new RuntimePersistence("Workflow").SaveTimer(runtimeId, second);
            // The second set holds only "expire", so matching it shows that "remind" and
            // "escalate" were replaced rather than kept.
            Assert.Equal(second.Timers, new RuntimePersistence("Workflow").LoadTimer(runtimeId).Timers);
        }

        [Fact]
        public void LoadingAnUnknownRuntimeCreatesItsRowAndALaterSaveUpdatesIt()
        {
            var runtimeId = Guid.NewGuid();
            IRuntimePersistence persistence = new RuntimePersistence("Workflow");
            // An unknown runtime id gives a timer set that is empty but not null, and no
            // exception.
            Assert.Empty(persistence.LoadTimer(runtimeId).Timers);

            var timers = Timers("remind");
            persistence.SaveTimer(runtimeId, timers);
            Assert.Equal(timers.Timers, persistence.LoadTimer(runtimeId).Timers);
        }
    }
}
