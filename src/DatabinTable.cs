using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// One protobuf table: the rows (the items list) of a TArray file Resources/DataTable/&lt;name&gt;.bytes,
/// read through ProtobufSerializer on first use and looked up by their ID field. Keys start at 1;
/// a missing key gives null, and a missing file gives an empty table.
/// </summary>
public class DatabinTable<TArray, TRow> where TRow : class
{
    private string m_name;
    private List<TRow> m_rows;
    private Dictionary<int, TRow> m_keyRows;

    public DatabinTable(string name)
    {
        m_name = name;
    }

    public int count
    {
        get { return Rows().Count; }
    }

    public TRow GetDataByKey(int key)
    {
        Rows();
        TRow row;
        m_keyRows.TryGetValue(key, out row);
        return row;
    }

    //按表中顺序取，从0开始
    public TRow GetDataByIndex(int index)
    {
        return Rows()[index];
    }

    public void Accept(Action<TRow> visitor)
    {
        List<TRow> rows = Rows();
        for (int i = 0; i < rows.Count; i++)
        {
            visitor(rows[i]);
        }
    }

    private List<TRow> Rows()
    {
        if (m_rows != null)
            return m_rows;

        m_rows = new List<TRow>();
        m_keyRows = new Dictionary<int, TRow>();
        TextAsset asset = Resources.Load<TextAsset>("DataTable/" + m_name);
        TArray array = asset == null ? default(TArray) : ProtobufSerializer<TArray>.DeserializeBinary(asset.bytes);
        if (array == null)
            return m_rows;

        m_rows.AddRange((List<TRow>)typeof(TArray).GetProperty("items").GetValue(array));
        PropertyInfo id = typeof(TRow).GetProperty("ID");
        for (int i = 0; i < m_rows.Count; i++)
        {
            m_keyRows[Convert.ToInt32(id.GetValue(m_rows[i]))] = m_rows[i];
        }
        return m_rows;
    }
}
