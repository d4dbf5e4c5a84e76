using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// The SafeArea section of a map config: &lt;area x y width height/&gt; ground rectangles.
/// </summary>
public class SafeAreaXmlConfig : IXmlCofig
{
    public List<SafeAreaInfo> data = new List<SafeAreaInfo>();

    public void Load(XmlNode node)
    {
        foreach (XmlNode child in node.SelectNodes("area"))
        {
            SafeAreaInfo info = new SafeAreaInfo();
            info.m_rect = new Rect(XmlConfigMap.ReadFloat(child, "x"), XmlConfigMap.ReadFloat(child, "y"),
                XmlConfigMap.ReadFloat(child, "width"), XmlConfigMap.ReadFloat(child, "height"));
            data.Add(info);
        }
    }
}
