/*
 * Represents one map coordinate inserted into chat text at a known index, written as a tag like
 * <name(x,z)>. Machining swaps the tag for clickable url markup, and isInvalid checks whether the
 * tag still begins at that index.
 */
using System;
using UnityEngine;

/// <summary>
/// 坐标数据
/// </summary>
public class PointData {
    const string m_symbol = "<{0}({1},{2})>";
    const string m_url = "[url=2,{0},{1},{2},{3}][ff00ff][[u]{4}({5},{6})[/u]][-][/url]";

    int m_mapID;
    int m_startIndex;
    string m_mapName = string.Empty;
    Vector3 m_position = Vector3.zero;

    /// <summary>
    /// 坐标数据
    /// </summary>
    public PointData(int startIndex, string name, int id, Vector3 position) {
        m_startIndex = startIndex;
        m_mapName = name;
        m_mapID = id;
        m_position = position;
    }

    /// <summary>
    /// 数据
    /// </summary>
    public string value {
        get{
            // Coordinates are truncated to int, so name Town at (12.7, 0, 40.2) gives
            // <Town(12,40)>.
            return string.Format(m_symbol, m_mapName, (int)m_position.x, (int)m_position.z);
        }
    }

    /// <summary>
    /// 转换文本
    /// </summary>
    public string Machining(string text) {
        if (m_startIndex < text.Length) {
            if (text.IndexOf(value, m_startIndex) >= m_startIndex) {
                string url = string.Format(m_url, m_mapID, m_position.x, m_position.y, m_position.z, m_mapName, (int)m_position.x, (int)m_position.z);
                // Replace rewrites every copy of the tag anywhere in the text, not only the one at
                // m_startIndex.
                text = text.Replace(value, url);
            }
        }
        return text;
    }

    /// <summary>
    /// 是否失效
    /// </summary>
    public bool isInvalid(string text) {
        bool result = true;
        if (m_startIndex > text.Length)
            return result;
        else {
            result = !(text.IndexOf(value, m_startIndex) == m_startIndex);
            return result;
        }
    }
}
