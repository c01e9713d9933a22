/*
 * Records and reads system log entries through an entity control bound to the "SystemDatabase"
 * connection. Insert looks up the event type by id and stores a new entry stamped with the current
 * local time. GetSystemLogInfo fetches one entry by its id.
 */
using System;

using Novelty.Model;

using NHibernateOperation;
using NHibernateOperation.NHibernateModule;

namespace Novelty.DAL
{
    public class SystemLog
    {
        private readonly EntityControl<SystemLogInfo> entityControl;
        private const string HQL_MAX_SYSTEM_LOG_ID = "SELECT MAX(systemLog.SystemLogId) FROM SystemLogInfo AS systemLog";


        public SystemLog()
        { 
            // The control is obtained once per instance and shared by Insert and GetSystemLogInfo.
            entityControl = CommonDatabaseOperation<SystemLogInfo>.Instance.GetEntityControl("SystemDatabase");
        }


        public void Insert(int eventId, decimal userSerial, string clientAddress, string description)
        {
            // Any exception from the lookup or the save is caught and discarded, so the caller
            // gets no error back.
            try
            {
                EntityControl<EventTypeInfo> eventTypeControl = CommonDatabaseOperation<EventTypeInfo>.Instance.GetEntityControl("SystemDatabase");
                // The log entry references the loaded event type entity rather than the raw id.
                EventTypeInfo eventTypeInfo = eventTypeControl.GetEntity(eventId);

                SystemLogInfo log = new SystemLogInfo();
                // DateTime.Now gives local time, not UTC.
                log.OperationTime = DateTime.Now;
                log.Description = description;
                log.IPAddress = clientAddress;
                log.UserSerial = userSerial;
                log.EventType = eventTypeInfo;
                entityControl.AddEntity(log);
            }
            catch (Exception)
            { 
            }
        }


        public SystemLogInfo GetSystemLogInfo(int systemLogId)
        {
            return entityControl.GetEntity(systemLogId);
        }
    }
}
