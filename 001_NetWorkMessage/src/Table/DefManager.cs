using System;
using System.Collections.Generic;

namespace ProTable
{
    /// <summary>
    /// Base of a table manager: the one shared instance loads its table on creation and keeps the
    /// rows in data, keyed by the row's id.
    /// </summary>
    public class DefManager<TManager, TDef> : SingleInstance<TManager> where TManager : class where TDef : class
    {
        public Dictionary<int, TDef> data;

        protected DefManager(string table, Func<TDef, int> key)
        {
            data = TableUtil.Load(table, key);
        }

        /// <summary>
        /// The row with this id, or null when the table has none.
        /// </summary>
        public TDef GetDataByID(int id)
        {
            TDef def;
            data.TryGetValue(id, out def);
            return def;
        }
    }
}
