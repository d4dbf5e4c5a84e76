using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A drop-down list of the map panel: the current map's NPCs (type 1), monsters (type 2) or
/// portals (type 3), one entry a place. Clicking the header folds the list in or out; clicking an
/// entry walks there and tells the map (MapCurrentMenusClick) to flag the spot.
/// </summary>
public class MapPopList : MonoBehaviour
{
    [SerializeField]
    private GameObject m_list;
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private GameObject m_item;

    private readonly List<GameObject> m_items = new List<GameObject>();
    private readonly Dictionary<GameObject, Vector3> m_positions = new Dictionary<GameObject, Vector3>();
    private bool m_open;

    void Start()
    {
        m_item.SetActive(false);
        UIEventListener.Get(gameObject).onClick += HeaderClick;
    }

    void OnDestroy()
    {
        UIEventListener.Get(gameObject).onClick -= HeaderClick;
    }

    /// <summary>
    /// Fills the list with one entry per id; the entry shows the place's name.
    /// </summary>
    public void SetPop(int type, Dictionary<int, Vector3> places)
    {
        Clear();
        foreach (KeyValuePair<int, Vector3> place in places)
        {
            GameObject go = NGUITools.AddChild(m_grid.gameObject, m_item);
            go.name = place.Key.ToString();
            go.SetActive(true);
            UILabel label = go.GetComponentInChildren<UILabel>(true);
            if (label != null)
                label.text = Name(type, place.Key);
            UIEventListener.Get(go).onClick += ItemClick;
            m_items.Add(go);
            m_positions[go] = place.Value;
        }
        m_grid.repositionNow = true;
    }

    public void Clear()
    {
        foreach (GameObject go in m_items)
            Destroy(go);
        m_items.Clear();
        m_positions.Clear();
    }

    public void Close()
    {
        m_open = false;
        m_list.SetActive(false);
    }

    /// <summary>
    /// Shows (true) or folds (false) the entries.
    /// </summary>
    public void SetTween(bool open)
    {
        m_open = open;
        m_list.SetActive(open);
    }

    private void HeaderClick(GameObject go)
    {
        SetTween(!m_open);
    }

    private void ItemClick(GameObject go)
    {
        Vector3 pos;
        if (!m_positions.TryGetValue(go, out pos))
            return;
        RoleAutoAction.AutoRealize.instance.m_useType = ShoesUse_Type.UT_Direct;
        RoleAutoAction.AutoRealize.instance.m_useId = 0;
        RoleAutoAction.AutoRealize.instance.BeginFindWay(new AutoTarget(GameGlobalData.instance.mapData.m_mapID, pos));
        UIEventManager.instance.OnEvent<Vector3>(UIEventEnum.MapCurrentMenusClick, pos);
    }

    private static string Name(int type, int id)
    {
        switch (type)
        {
            case 1:
                NpcDef npc = NpcDefManager.instance.GetDataByID(id);
                return npc != null ? Helpers.Language(npc.m_nameID) : id.ToString();
            case 2:
                MonsterPropertyDef monster = MonsterPropertyDefManager.instance.GetDataByID(id);
                return monster != null ? LanguageManager.instance.GetValueById(monster.m_monster_name) : id.ToString();
            case 3:
                TransdoorsDef door = TransdoorsDefManager.instance.GetDataByID(id);
                MapDef map = door != null ? MapDefManager.instance.GetDataByID(door.m_desMapId) : null;
                return map != null ? Helpers.Language(map.m_mapName) : id.ToString();
        }
        return id.ToString();
    }
}
