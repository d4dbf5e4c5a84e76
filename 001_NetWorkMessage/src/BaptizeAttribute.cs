/*
 * Shows one attribute row with a name label, a value label and a lock toggle. SetData fills the
 * two labels. Clicking the lock sprite flips this row's lock flag, adjusts the shared
 * CurrentLockNum on Helpers.instance against CurrentLockMax, and raises EquipBaptizeItemLock.
 * RecaverState clears the flag and sprite without changing the shared count.
 */
using UnityEngine;
using SingleInstance;

/// <summary>
/// 洗炼属性
/// </summary>
public class BaptizeAttribute : MonoBehaviour
{
    [SerializeField]
    protected UILabel mAttribute;
    [SerializeField]
    protected UILabel mAttributeValue;
    [SerializeField]
    protected UISprite mLock;

    private const string NOLOCK = "button_weisuo";
    private const string LOCK   = "button_suo";

    /// <summary>
    /// Kept in step with the lock sprite's name; Lock exposes it read-only so callers can tell
    /// which rows are locked.
    /// </summary>
    private bool bLock;
    public bool Lock 
    {
        get { return bLock; }
    }
    void Start()
    {
        if ( mLock != null)
        {
            // With no lock sprite assigned, no click handler is attached and the row can never be
            // locked.
            UIEventListener.Get(mLock.gameObject).onClick = LockCallBack;
        }

        if ( mAttributeValue != null)
        {
            mAttributeValue.color = Color.white;
        }
    }

    public void SetData(string _attribute,string _attributeValue)
    {
        mAttribute.text = _attribute;
        mAttributeValue.text = _attributeValue;
    }

    public void RecaverState()
    {
        bLock = false;
        if (mLock != null)
        {
            mLock.spriteName = NOLOCK;
        }
    }

	public void SetVisiable(bool b)
	{
		gameObject.SetActive (b);
	}

    

    private void LockCallBack(GameObject sender)
    {
        if (bLock)
        {
            mLock.spriteName = NOLOCK;
            bLock = false;
            // The shared count is decremented before the event is raised, so listeners already
            // read the new total.
            Helpers.instance.CurrentLockNum--;
            UIEventManager.instance.OnEvent(UIEventEnum.EquipBaptizeItemLock);
        }
        else
        {
            // Locking is refused once the shared count reaches the limit: with a max of 2 and two
            // rows locked, a third click only posts language string 950063 and leaves state
            // unchanged.
            if (Helpers.instance.CurrentLockNum >= Helpers.instance.CurrentLockMax)
            {
                UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(950063));
                return;
            }

            mLock.spriteName = LOCK;
            bLock = true;
            Helpers.instance.CurrentLockNum++;
            UIEventManager.instance.OnEvent(UIEventEnum.EquipBaptizeItemLock);
        }
    }
}
