// Stands in for the maker's NHibernateOperation library, which is not to be had: hands on to NHibernate.
using System;
using System.Collections.Concurrent;
using System.IO;

using NHibernate;
using NHibernate.Cfg;

using NHibernateOperation.NHibernateModule;

namespace NHibernateOperation
{
    public class CommonDatabaseOperation<T> where T : class
    {
        public static readonly CommonDatabaseOperation<T> Instance = new CommonDatabaseOperation<T>();


        /// <summary>
        /// The entities of type T in the database named, whose NHibernate settings are "databaseName.cfg.xml" beside the program.
        /// </summary>
        public EntityControl<T> GetEntityControl(string databaseName)
        {
            return new EntityControl<T>(SessionFactories.ByDatabaseName.GetOrAdd(databaseName, name =>
                new Configuration().Configure(Path.Combine(AppContext.BaseDirectory, name + ".cfg.xml")).BuildSessionFactory()));
        }
    }


    /// <summary>
    /// One session factory for each database name, whatever the entity type.
    /// </summary>
    internal static class SessionFactories
    {
        internal static readonly ConcurrentDictionary<string, ISessionFactory> ByDatabaseName = new ConcurrentDictionary<string, ISessionFactory>();
    }
}
