using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The Npc section of a map config: &lt;npc id x y z/&gt; entries, keyed by id.
/// </summary>
public class NpcXmlConfig : IXmlCofig
{
    public Dictionary<int, NpcInfo> Data = new Dictionary<int, NpcInfo>();

    public void Load(XmlNode node)
    {
        foreach (XmlNode child in node.SelectNodes("npc"))
        {
            NpcInfo info = new NpcInfo();
            info.id = XmlConfigMap.ReadInt(child, "id");
            info.position = XmlConfigMap.ReadPosition(child);
            Data[info.id] = info;
        }
    }
}
