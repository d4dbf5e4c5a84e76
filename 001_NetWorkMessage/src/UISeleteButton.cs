/*
 * A list entry for one copy map that shows the map's localized name and, when selected, may first
 * swap that map for a later one by player level before raising selection events. Every instance
 * listens for CopyMap_SeleteClear, so a selection resets the highlight on every listening entry,
 * this one included, before this entry restyles itself. SetInfo has to run before OnSelete, since
 * the map id is read there without a null check.
 */
using UnityEngine;

public class UISeleteButton : MonoBehaviour {

    [SerializeField]
    UISprite m_sprite;
    [SerializeField]
    UISprite m_back;
    [SerializeField]
    UILabel m_name;

    public bool haveDiff = false;

    CopyMap m_info;
    void Awake() {
        UIEventManager.instance.AddEvent(UIEventEnum.CopyMap_SeleteClear, ClearSelete);
    }
    void OnDestroy() {
        UIEventManager.instance.RemoveEvent(UIEventEnum.CopyMap_SeleteClear, ClearSelete);
    }
    public void SetInfo(CopyMap info) {
        m_info = info;
        m_name.text = LanguageManager.instance.GetValueById(m_info.m_info.m_name);
    }
    public void OnSelete() {
        if (m_info != null) {
            haveDiff = false;
            // SetMapInfoByLv can replace the stored map, so the name label is set again to match.
            SetInfo(SetMapInfoByLv());
        }
        UIEventManager.instance.OnEvent(UIEventEnum.CopyMap_SeleteClear);
        UIEventManager.instance.OnEvent<CopyMap>(UIEventEnum.CopyMap_Selete, m_info);

        // haveDiff is always false by this point, because OnSelete resets it.
        UIEventManager.instance.OnEvent<bool>(UIEventEnum.CopyMap_NoMode, haveDiff);

        CopyMapManager.instance.infoId = m_info.m_info.m_id;
        UIEventManager.instance.OnEvent(UIEventEnum.CopyMap_ModeSelete);
        m_back.spriteName = "1fra_xiaotukuangzi1";
        m_sprite.spriteName = "1fra_huodongdikuang1";
        m_name.color = new Color(238.0f / 255, 201.0f / 255, 102.0f / 255);
    }
    void ClearSelete() {
        m_back.spriteName = "1fra_xiaotukuangzi2";
        m_sprite.spriteName = "1fra_huodongdikuang";
        m_name.color = new Color(226.0f / 255, 226.0f/255, 226.0f / 255);
    }
    //根据玩家等级关联副本
    CopyMap SetMapInfoByLv() {

        if (!string.IsNullOrEmpty(m_info.m_isFowlleLv)) {
            int lv = int.Parse(m_info.m_fowlleLv);

            int tempBegionLv = lv;

            //搜索玩家可以打的副本
            int linkType = int.Parse(m_info.m_isFowlleLv);

            // Only link types 1 to 5 move to another map. A blank value, or any other number,
            // keeps the current map.
            if (linkType > 0 && linkType < 6) {
                // The counter runs from the map's level up to just below Helpers.level and moves
                // to the next id whenever it goes past the current map's level. For example, with
                // map level 10, player level 13 and next map level 12: counter 11 moves to id+1,
                // counter 12 does not, so id+1 is returned.
                for (; tempBegionLv < Helpers.level; tempBegionLv++) {
                    if (tempBegionLv > lv) {
                        m_info = CopyMapManager.instance.Get(m_info.m_info.m_id + 1);
                        lv = int.Parse(m_info.m_fowlleLv);
                    }
                }
            }
        }

        return m_info;
    }
}
