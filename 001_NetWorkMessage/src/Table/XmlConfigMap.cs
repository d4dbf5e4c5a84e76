using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

/// <summary>
/// The configuration of one map: the XML text asset Resources/Xml/MAPID.xml. Its root holds one
/// section per kind of map object (Npc, Monster, Portal, SafeArea), each read by its own config
/// class; Get returns the section of that class, or null when the file has none.
/// </summary>
public class XmlConfigMap
{
    private static readonly Dictionary<string, Type> s_sections = new Dictionary<string, Type>
    {
        { "Npc", typeof(NpcXmlConfig) },
        { "Monster", typeof(MonsterXmlConfig) },
        { "Portal", typeof(PortalXmlConfig) },
        { "SafeArea", typeof(SafeAreaXmlConfig) },
    };

    private Dictionary<Type, IXmlCofig> m_configs = new Dictionary<Type, IXmlCofig>();

    /// <summary>
    /// Reads Resources/PATH.xml (PATH like "Xml/1001"), replacing what was loaded before.
    /// </summary>
    public void LoadFile(string path)
    {
        m_configs.Clear();
        TextAsset asset = Resources.Load<TextAsset>(path);
        if (asset == null)
        {
            Debug.LogError("XmlConfigMap: no map config " + path);
            return;
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(asset.text);
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            Type type;
            if (!s_sections.TryGetValue(node.Name, out type))
                continue;
            IXmlCofig config = (IXmlCofig)Activator.CreateInstance(type);
            config.Load(node);
            m_configs[type] = config;
        }
    }

    public T Get<T>() where T : class
    {
        IXmlCofig config;
        m_configs.TryGetValue(typeof(T), out config);
        return config as T;
    }

    /// <summary>
    /// The number in the node's attribute, 0 when it has none.
    /// </summary>
    public static float ReadFloat(XmlNode node, string attribute)
    {
        XmlAttribute value = node.Attributes[attribute];
        return value == null ? 0 : float.Parse(value.Value, CultureInfo.InvariantCulture);
    }

    public static int ReadInt(XmlNode node, string attribute)
    {
        return (int)ReadFloat(node, attribute);
    }

    /// <summary>
    /// The world position in the node's x, y and z attributes.
    /// </summary>
    public static Vector3 ReadPosition(XmlNode node)
    {
        return new Vector3(ReadFloat(node, "x"), ReadFloat(node, "y"), ReadFloat(node, "z"));
    }
}
