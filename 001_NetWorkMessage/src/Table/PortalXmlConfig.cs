using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The Portal section of a map config: &lt;portal id x y z/&gt; entries, keyed by id.
/// </summary>
public class PortalXmlConfig : IXmlCofig
{
    public Dictionary<int, PortalInfo> m_data = new Dictionary<int, PortalInfo>();

    public void Load(XmlNode node)
    {
        foreach (XmlNode child in node.SelectNodes("portal"))
        {
            PortalInfo info = new PortalInfo();
            info.id = XmlConfigMap.ReadInt(child, "id");
            info.position = XmlConfigMap.ReadPosition(child);
            m_data[info.id] = info;
        }
    }
}
