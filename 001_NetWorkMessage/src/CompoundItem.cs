/*
 * One clickable cell of the recipe grid. Set fills the cell with a recipe's target item icon,
 * quality frame, level text, bind lock and makeable marker, and SetClose blanks it. A click on a
 * filled cell raises RefCompound with its ComposeDef, which CompoundLeft handles to show the
 * recipe details.
 */
using UnityEngine;
using SingleInstance;

public class CompoundItem : MonoBehaviour
{
    [SerializeField]
    private UILabel lv;
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UISprite m_qua;
    [SerializeField]
    private GameObject m_lock;
    [SerializeField]
    private GameObject isCompound;
    [SerializeField]
    private GameObject obj;
    public ComposeDef def;
    [SerializeField]
    private GameObject selected;
    /// <summary>
    /// True while the cell holds a recipe; clicks are ignored when it is false.
    /// </summary>
    bool ispro;
    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = CallBack;
        isCompound.GetComponent<UILabel>().text = SingleInstance<LanguageManager>.Instance.GetValueById(952091);
    }
    void OnEnable()
    {
        selected.SetActive(false);
    }

    public void Set(ComposeDef def, bool isCan)
    {
        selected.SetActive(false);
        ispro = true;
        obj.SetActive(true);
        this.def = def;

        Item item = new Item(def.m_id);
        // The level text is empty when the item definition's show level is 0; otherwise it is
        // formatted through a language string.
        lv.text = SingleInstance<ItemDefManager>.instance.GetDataByID(def.m_id).m_item_showlevel != 0 ? string.Format(Helpers.Language(10113), SingleInstance<ItemDefManager>.instance.GetDataByID(def.m_id).m_item_showlevel) : string.Empty;

        m_icon.spriteName = item.Icon;
        m_qua.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(item.Quality);
        if (item.Bind == 1)
        {
            m_lock.SetActive(true);
        }
        else
        {
            m_lock.SetActive(false);
        }
        // The marker shows only when the caller found all materials held.
        isCompound.SetActive(isCan);
    }
    public void SetClose()
    {
        obj.SetActive(false);
        ispro = false;
    }

    void CallBack(GameObject o)
    {
        if (!ispro) { return; }
        SingleInstance<UIEventManager>.instance.OnEvent<ComposeDef>(UIEventEnum.RefCompound, def);
        // The highlight is reparented onto this cell and centred; Set and OnEnable hide it again.
        selected.SetActive(true);
        selected.transform.parent = transform;
        selected.transform.localPosition = Vector3.zero;
    }

}
