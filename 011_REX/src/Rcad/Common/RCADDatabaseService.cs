/*
 * Creates one DatabaseAccessor for the given system at construction and returns that same instance
 * from every GetStore call.
 */
namespace Rcad.Common
{
    public class RCADDatabaseService
    {
        private DatabaseAccessor m_accessor;
        internal RCADDatabaseService(RCADSystem _sys)
        {
            m_accessor = new DatabaseAccessor(_sys);
        }
        internal DatabaseAccessor GetStore()
        {
            return m_accessor;
        }

    }
}
