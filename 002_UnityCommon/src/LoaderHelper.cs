/*
 * Builds the table that maps resource keys to file paths and types. InitResource reads the key
 * list bundled under Resources. When ResourceSystem.s_InitSteam is set, InitSteam then loads a
 * copy from the persistent data folder through the WWW loader, and WWWSus overlays the entries
 * whose files exist there. The outcome goes through m_callback: false when the bundled list is
 * missing or empty, and true otherwise, sent either at the end of InitResource or, on the
 * persistent path, from WWWSus or WWWError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Xml;
using UnityCommon.DebugTools;


namespace UnityCommon
{
    namespace ResLoader
    {

        public class LoaderHelper
        {
            public LoaderHelper()
            {
            }
        }

        public static class ResourcePathHelper
        {
            static Dictionary<string, ResourceFileInfo> m_data = null;

            public static System.Action<bool> m_callback = null;

            public static bool InitResource(object o)
            {
                object obj = Resources.Load("ResourcePathList");

                if (obj == null)
                {
                    if (null != m_callback)
                        m_callback(false);
                    return false;
                }

                // Relies on the loaded asset's ToString returning the XML text, as a TextAsset's
                // does.
                string objStr = obj.ToString();
                if (string.IsNullOrEmpty(objStr))
                {
                    if (null != m_callback)
                        m_callback(false);
                    return false;
                }
                StringReader stringReader = new StringReader(objStr);
                m_data = new Dictionary<string, ResourceFileInfo>();

                XmlDocument xml = new XmlDocument();
                // A null resolver stops the parser from fetching external entities or DTDs.
                xml.XmlResolver = null;
                xml.Load(stringReader);
                XmlNode xmlNode = xml.SelectSingleNode("root");
                // Every child of root must carry head, value and type attributes; a missing one
                // throws, and a repeated head makes Dictionary.Add throw.
                int count = xmlNode.ChildNodes.Count;
                if (count == 0)
                {
                    if (null != m_callback)
                        m_callback(false);
                    return false;
                }

                for (int i = 0; i < count; ++i)
                {
                    string head = xmlNode.ChildNodes[i].Attributes["head"].Value;
                    string value = xmlNode.ChildNodes[i].Attributes["value"].Value;
                    // The type attribute is an integer cast straight to ResourceType; for example,
                    // type="1" becomes the enum member whose value is 1.
                    ResourceType type = (ResourceType)Int32.Parse(xmlNode.ChildNodes[i].Attributes["type"].Value);

                    m_data.Add(head, new ResourceFileInfo(value, type));
                }

                // While the persistent overlay is pending, the success report is left to WWWSus or
                // WWWError.
                if (!ResourceSystem.s_InitSteam)
                {
                    if (null != m_callback)
                        m_callback(true);
                }

				return true;
            }

            public static bool InitSteam()
            {
                string pathname = "file:///" + Application.persistentDataPath + "/ResourcePathList.xml";

                // Returns before the file is read; the result arrives later through WWWSus or
                // WWWError.
                ResourceSystem.CreateResource<WWWCreater, WWWLoader>("file:///" + Application.persistentDataPath + "/ResourcePathList.xml", WWWSus, WWWError, "ResourcePathList");

                return true;
            }

            static void WWWSus(WWWCreater creater, object o)
            {
                StringReader stringReader = new StringReader(creater.GetLoader().GetData().text);

                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(stringReader);
                XmlNode xmlNode = xml.SelectSingleNode("root");
                int count = xmlNode.ChildNodes.Count;
                if (count == 0)
                {
                    if (null != m_callback)
                        m_callback(true);
                    return;
                }

                for (int i = 0; i < count; ++i)
                {
                    string head = xmlNode.ChildNodes[i].Attributes["head"].Value;
                    string value = xmlNode.ChildNodes[i].Attributes["value"].Value;
                    ResourceType type = (ResourceType)Int32.Parse(xmlNode.ChildNodes[i].Attributes["type"].Value);

                    string valuePath = Application.persistentDataPath + "/" + value;
                    // Only entries whose file exists in the persistent folder override or extend
                    // the bundled table; the stored path stays relative to that folder.
                    if (File.Exists(valuePath))
                    {

                        if (m_data.ContainsKey(head))
                        {
                            m_data[head].Path = value;
                            m_data[head].Type = type;
                        }
                        else
                            m_data.Add(head, new ResourceFileInfo(value, type));
                    }

                }

                if (null != m_callback)
                    m_callback(true);
            }

            public static void Clear()
            {
                if (m_data != null)
                    m_data.Clear();
            }

            /// <summary>
            /// A failed read still reports true, and the bundled table stays in use.
            /// </summary>
            static void WWWError(WWWCreater creater, object o)
            {
                if (null != m_callback)
                    m_callback(true);
            }

            /// <summary>
            /// Returns null and logs an error for an unknown key.
            /// </summary>
            public static ResourceFileInfo GetPath(string head)
            {
                if (m_data.ContainsKey(head))
                {
                    return m_data[head];
                }
                else
                {
                    DebugHelper.LogError(DebugTypeEnum.PathLog, "Can't found Path :" +head, true);
                    return null;
                }
            }
        }

    }
}
