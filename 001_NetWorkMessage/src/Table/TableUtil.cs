using System;
using System.Collections.Generic;
using System.Reflection;
using LitJson;
using UnityEngine;

namespace ProTable
{
    /// <summary>
    /// Loads the game's data tables. A table is the text asset Resources/Table/NAME.json: a JSON
    /// array of rows, each an object whose keys are the row class's field names. A field a row
    /// leaves out keeps its default, except a string, which reads as empty (a blank cell).
    /// </summary>
    public static class TableUtil
    {
        public static Dictionary<TKey, TDef> Load<TKey, TDef>(string name, Func<TDef, TKey> key)
        {
            Dictionary<TKey, TDef> data = new Dictionary<TKey, TDef>();
            TextAsset asset = Resources.Load<TextAsset>("Table/" + name);
            if (asset == null)
            {
                Debug.LogError("TableUtil: no table " + name);
                return data;
            }
            FieldInfo[] strings = Array.FindAll(typeof(TDef).GetFields(), f => f.FieldType == typeof(string));
            foreach (TDef row in JsonMapper.ToObject<TDef[]>(asset.text))
            {
                foreach (FieldInfo field in strings)
                {
                    if (field.GetValue(row) == null)
                        field.SetValue(row, string.Empty);
                }
                data[key(row)] = row;
            }
            return data;
        }
    }
}
