/*
 * Runs one action chosen by the first argument: "event" adds an event type to SystemDatabase
 * unless its id is already stored, "record" inserts a system log entry through SystemLog, and
 * "show" prints one entry with its event type's name and entry count. Any other command does
 * nothing.
 */
using System;

using Novelty.DAL;
using Novelty.Model;

using NHibernateOperation;
using NHibernateOperation.NHibernateModule;

namespace Novelty.Example
{
    /// <summary>
    /// event &lt;eventId&gt; &lt;eventName&gt; &lt;description&gt; | record &lt;eventId&gt; &lt;userSerial&gt; &lt;clientAddress&gt; &lt;description&gt; | show &lt;systemLogId&gt;
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // With no arguments, args[0] throws IndexOutOfRangeException, and each case reads
            // fixed later positions.
            switch (args[0])
            {
                case "event":
                    EntityControl<EventTypeInfo> eventTypeControl = CommonDatabaseOperation<EventTypeInfo>.Instance.GetEntityControl("SystemDatabase");
                    // Looking the id up first makes a repeated "event" command a no-op instead of
                    // a second insert.
                    if (eventTypeControl.GetEntity(int.Parse(args[1])) == null)
                    {
                        eventTypeControl.AddEntity(new EventTypeInfo(int.Parse(args[1]), 0, args[2], args[3]));
                    }
                    break;
                case "record":
                    new SystemLog().Insert(int.Parse(args[1]), decimal.Parse(args[2]), args[3], args[4]);
                    break;
                case "show":
                    SystemLogInfo log = new SystemLog().GetSystemLogInfo(int.Parse(args[1]));
                    if (log == null)
                    {
                        Console.WriteLine("no system log entry " + args[1]);
                        return;
                    }
                    // The "s" format prints the operation time in sortable yyyy-MM-ddTHH:mm:ss
                    // form.
                    Console.WriteLine("{0} {1:s} {2} user {3} from {4}: {5} ({6} entries of this event type)", log.SystemLogId, log.OperationTime,
                        log.EventType.EventName, log.UserSerial, log.IPAddress, log.Description, log.EventType.SystemLogs.Count);
                    break;
            }
        }
    }
}
