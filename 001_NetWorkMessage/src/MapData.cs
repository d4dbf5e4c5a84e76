using UnityEngine;

    /// <summary>
    /// 地图数据 
    /// </summary>
    public class MapData
    {
        /// <summary>
        /// 地图ID
        /// </summary>
        public int m_mapID;

        /// <summary>
        /// 对应的副本配置ID
        /// </summary>
        public int m_copyMapConfigID;

        /// <summary>
        /// 地图服务器ID
        /// </summary>
        public int m_serverID;

        /// <summary>
        /// 地图服务器索引
        /// </summary>
        public long m_mapServerID;

        /// <summary>
        /// 短传送点 下一个地图ID
        /// </summary>
        public int m_nextMapID;

        /// <summary>
        /// 是否正在跳转地图
        /// </summary>
        public bool m_isChangingMap;

        /// <summary>
        /// 地图高
        /// </summary>
        public int SceneHeight;

        /// <summary>
        /// 地图宽
        /// </summary>
        public int SceneWidth;

        /// <summary>
        /// 跳转点坐标
        /// </summary>
        public Vector3 m_nextPos;

        /// <summary>
        /// 地图配置
        /// </summary>
        public XmlConfigMap m_mapData;
    }
