/*
 * On enable, marks which world-map entry under this object is the current map. That entry gets the
 * head sprite and the current-map style, and the others get their normal locked, unlocked or
 * closed state.
 */
using UnityEngine;

public class MapHead : MonoBehaviour 
{
    [SerializeField]
    UISprite m_head;
    [SerializeField]
    GameObject label;
    Vector2 m_headPos = new Vector2(0, 128);
    MapMaxMonoBehaviour[] m_maps;
    void OnEnable()
    {
        // The child list is found once and reused on later enables.
        if(m_maps == null)
            m_maps = transform.GetComponentsInChildren<MapMaxMonoBehaviour>();
        for (int i = 0; i < m_maps.Length; i++)
        {
            if (MapDefManager.instance.GetDataByID(GameGlobalData.instance.mapData.m_mapID).m_id.Equals(m_maps[i].TargetMapID))
            {
                m_head.gameObject.SetActive(true);
                label.SetActive(false);
                m_head.transform.parent = m_maps[i].transform;
                // The head is reparented under the matching entry and placed 128 units above its
                // origin.
                m_head.transform.localPosition = m_headPos;
                m_maps[i].Init(true);
            }else
            {
                m_maps[i].Init();
            }
        }
    }
}
