using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The Monster section of a map config: &lt;monster id x y z showMapName/&gt; entries in file
/// order; one monster id may have several areas.
/// </summary>
public class MonsterXmlConfig : IXmlCofig
{
    public List<MonsterInfo> Data = new List<MonsterInfo>();

    public void Load(XmlNode node)
    {
        foreach (XmlNode child in node.SelectNodes("monster"))
        {
            MonsterInfo info = new MonsterInfo();
            info.id = XmlConfigMap.ReadInt(child, "id");
            info.position = XmlConfigMap.ReadPosition(child);
            info.showMapName = XmlConfigMap.ReadInt(child, "showMapName");
            Data.Add(info);
        }
    }
}
