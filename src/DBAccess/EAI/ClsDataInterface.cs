/*
 * Forwards add, edit, delete and trimmed-data requests to the given IDBInterface and returns its
 * result unchanged; the class keeps no state, so one instance can serve any implementation.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBAccess.EAI
{
    public class ClsDataInterface
    {
        public ClsDataInterface()
        {

        }
        public bool DataAdd(IDBInterface aInterface, object obj)
        {
            return aInterface.Add(obj);
        }
        public bool DataEdit(IDBInterface aInterface, object obj)
        {
            return aInterface.Edit(obj);
        }
        public bool DataDelete(IDBInterface aInterface, object obj)
        {
            return aInterface.Delete(obj);
        }
        public DataSet GetTrimDataSet(IDBInterface aInterface)
        {
            return aInterface.GetTrimData();
        }
    }
}
