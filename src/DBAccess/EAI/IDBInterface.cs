/*
 * Caller-supplied add, edit and delete operations that return success, plus a DataSet read.
 */
using System.Data;

namespace DBAccess.EAI
{
    /// <summary>
    /// 数据操作接口，由调用方实现
    /// </summary>
    public interface IDBInterface
    {
        bool Add(object obj);
        bool Edit(object obj);
        bool Delete(object obj);
        DataSet GetTrimData();
    }
}
