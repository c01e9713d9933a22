// Stands in for the maker's NHibernateOperation library, which is not to be had: hands on to NHibernate.
using NHibernate;

namespace NHibernateOperation.NHibernateModule
{
    public class EntityControl<T> where T : class
    {
        private readonly ISessionFactory sessionFactory;


        public EntityControl(ISessionFactory sessionFactory)
        {
            this.sessionFactory = sessionFactory;
        }


        /// <summary>
        /// The entity with this id, or null when there is none.
        /// </summary>
        public T GetEntity(object id)
        {
            using (ISession session = sessionFactory.OpenSession())
            {
                return session.Get<T>(id);
            }
        }


        /// <summary>
        /// Stores a new entity and commits it.
        /// </summary>
        public void AddEntity(T entity)
        {
            using (ISession session = sessionFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                session.Save(entity);
                transaction.Commit();
            }
        }
    }
}
