using System;

using Novelty.DAL;
using Novelty.Model;

using NHibernateOperation;
using NHibernateOperation.NHibernateModule;

using Xunit;

namespace Novelty.Tests
{
    public class SystemLogTests
    {
        private readonly EntityControl<EventTypeInfo> eventTypes = CommonDatabaseOperation<EventTypeInfo>.Instance.GetEntityControl("SystemDatabase");
        private readonly SystemLog systemLog = new SystemLog();


        // A new event type, so that its entries are only this test's.
        private int NewEventType(string eventName)
        {
            // The upper bound is exclusive, so ids run from 1 to int.MaxValue - 1 and are never 0
            // or negative.
            int eventId = Random.Shared.Next(1, int.MaxValue);
            eventTypes.AddEntity(new EventTypeInfo(eventId, 0, eventName, "test"));
            return eventId;
        }


        [Fact]
        public void InsertedEntriesAreReadBackWithTheirEventType()
        {
            int eventId = NewEventType("Login");
            systemLog.Insert(eventId, 7m, "127.0.0.1", "first");
            systemLog.Insert(eventId, 8m, "::1", "second");

            // Insert returns no id, so the new entries are found through their event type's
            // collection.
            var entries = eventTypes.GetEntity(eventId).SystemLogs;
            Assert.Equal(2, entries.Count);
            SystemLogInfo first = systemLog.GetSystemLogInfo(((SystemLogInfo)entries[0]).SystemLogId);
            SystemLogInfo second = systemLog.GetSystemLogInfo(((SystemLogInfo)entries[1]).SystemLogId);
            // The order of the collection is not relied on; the pair is swapped so that first
            // holds the entry described "first".
            if (first.Description != "first") (first, second) = (second, first);

            Assert.Equal(("first", 7m, "127.0.0.1"), (first.Description, first.UserSerial, first.IPAddress));
            Assert.Equal(("second", 8m, "::1"), (second.Description, second.UserSerial, second.IPAddress));
            // Insert stamps DateTime.Now, so the time must fall within the last minute.
            Assert.InRange(first.OperationTime, DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.Equal("Login", first.EventType.EventName);
            // Reached through the entry's own event type, this count must match the two inserted.
            Assert.Equal(2, first.EventType.SystemLogs.Count);
        }


        [Fact]
        public void UnknownIdGivesNull()
        {
            // Relies on no entry ever having id -1.
            Assert.Null(systemLog.GetSystemLogInfo(-1));
        }


        [Fact]
        public void EntryTheDatabaseRefusesLeavesInsertQuietAndStoresNothing()
        {
            int eventId = NewEventType("Refused");
            // A 256-character description is taken to exceed what the column accepts, so the save
            // fails. Insert must still return quietly and leave the list empty.
            systemLog.Insert(eventId, 1m, "127.0.0.1", new string('x', 256));
            Assert.Empty(eventTypes.GetEntity(eventId).SystemLogs);
        }


        [Fact]
        public void ModelsCompareByIdAndRefuseOtherTypes()
        {
            var log = new SystemLogInfo(1, DateTime.Now, "a", "b", 1m, null);
            // These are equal even though every field but the id differs.
            Assert.Equal(log, new SystemLogInfo(1, DateTime.MinValue, "", "", 0m, null));
            Assert.Equal(log.GetHashCode(), new SystemLogInfo { SystemLogId = 1 }.GetHashCode());
            Assert.True(log.CompareTo(new SystemLogInfo { SystemLogId = 2 }) < 0);
            // Equals throws for another type instead of returning false.
            Assert.Throws<InvalidCastException>(() => log.Equals("1"));
            Assert.Throws<InvalidCastException>(() => log.CompareTo(new EventTypeInfo()));

            var eventType = new EventTypeInfo(2, 0, "a", "b");
            Assert.Equal(eventType, new EventTypeInfo { EventId = 2 });
            Assert.Equal(eventType.GetHashCode(), new EventTypeInfo { EventId = 2 }.GetHashCode());
            Assert.True(eventType.CompareTo(new EventTypeInfo { EventId = 1 }) > 0);
            Assert.Throws<InvalidCastException>(() => eventType.Equals(log));
            Assert.Throws<InvalidCastException>(() => eventType.CompareTo(2));
        }
    }
}
