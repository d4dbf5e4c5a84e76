/*
 * Shows one gem hole on the recast view and lets the player lock it. SetData copies the hole and
 * stone IDs and picks the background, gem icon and text from a Stone_Item_Info. Clicking the lock
 * sprite toggles b_lock while keeping a lock count, shared through Helpers, within its limit, and
 * LockColor greys the text of a locked hole. RecaverLock returns the hole to unlocked without a
 * click.
 */
using UnityEngine;

/// <summary>
/// 孔洞
/// </summary>
public class RecostGemHole : MonoBehaviour
{
    //锁没锁
    private const string NOLOCK = "button_weisuo";
    private const string LOCK = "button_suo";

    /// 说明
    [SerializeField]
    private UILabel m_des;

    // 底
    [SerializeField]
    private UISprite m_hole;

    [SerializeField]
    public UISprite m_gem;

    // 锁
    [SerializeField]
    private UISprite m_lock;

    private int heloId;
    public int HeloId
    {
        get
        {
            return heloId;
        }
    }

    private int stoneId;
    public int StoneId
    {
        get
        {
            return stoneId;
        }
    }

    private bool b_lock;
    public bool Lock
    {
        get
        {
            return b_lock;
        }
    }

    void Start()
    {
        if (m_lock != null)
        {
            UIEventListener.Get(m_lock.gameObject).onClick = LockCallBack;
        }
        
    }

    public void SetData(Stone_Item_Info info, int id)
    {
        heloId = info.hole_id;
        stoneId = info.strone_data_id;

        //小孔标识
        m_hole.spriteName = SingleInstance<Helpers>.instance.GetStoneBackNameByType((Item_Stone_Type)info.type);

        //宝石是否已经镶嵌//修饰没有背景，镶嵌在上面
        if (info.strone_data_id != 0)
        {
            // A strone_data_id other than 0 means a gem fills the hole, so its icon and
            // description are shown in the filled color. Otherwise the gem sprite is cleared and
            // the type's attribute text is shown in grey.
            if (m_gem != null)
            {
                m_gem.spriteName = info.icon;
            }
           
            m_des.text = info.desc;
            m_des.color = new Color(9f / 255f, 225f / 255f, 39f / 255f);
        }
        else
        {
            if (m_gem != null)
            {
                m_gem.spriteName = string.Empty;
            }
            m_des.text = SingleInstance<Helpers>.instance.GetStoneAttributeByType((Item_Stone_Type)info.type);
            m_des.color = new Color(226f / 255f, 226f / 255f, 226f / 255f);
        }
    }

    public void RecaverLock()
    {
        // Unlocks the hole but leaves CurRecostLockNum as it is.
        b_lock = false;
        if (m_lock != null)
        {
            m_lock.spriteName = NOLOCK;
            LockColor(b_lock);
        }
    }

    public void SetVisiable(bool b)
    {
        gameObject.SetActive(b);
    }

    private void LockCallBack(GameObject sender)
    {
        // Clicking toggles the lock. Unlocking decrements the shared CurRecostLockNum, but not
        // below 0. Locking needs the count to be under CurRecostLockMax; otherwise only message
        // 950063 is raised and the state stays the same. Both real toggles raise
        // EquipRecostItemLock.
        if (b_lock)
        {
            m_lock.spriteName = NOLOCK;
            b_lock = false;

            if (SingleInstance<Helpers>.instance.CurRecostLockNum > 0)
            {
                SingleInstance<Helpers>.instance.CurRecostLockNum--;
            }
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipRecostItemLock);
        }
        else if (SingleInstance<Helpers>.instance.CurRecostLockNum >= SingleInstance<Helpers>.instance.CurRecostLockMax)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950063));
        }
        else
        {
            m_lock.spriteName = LOCK;
            b_lock = true;
            SingleInstance<Helpers>.instance.CurRecostLockNum++;

            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipRecostItemLock);
        }

        LockColor(b_lock);
    }

    public void LockColor(bool bLock,bool bNew=false)
    {
        // Locked text gets a grey gradient and unlocked text a white one. bNew also recolors the
        // text, and only does so for an unlocked hole.
        if (!bLock)
        {
            m_des.gradientTop = new Color(255f / 255f, 255f / 255f, 255f / 255f);
            m_des.gradientBottom = new Color(255f / 255f, 255f / 255f, 255f / 255f);
            if (bNew)
            {
                m_des.color = new Color(184f / 255f, 69f / 255f, 227f / 255f);
            }
        }
        else
        {
            m_des.gradientTop = new Color(189f / 255f, 189f / 255f, 189f / 255f);
            m_des.gradientBottom = new Color(189f / 255f, 189f / 255f, 189f / 255f);
        }

    }

}
