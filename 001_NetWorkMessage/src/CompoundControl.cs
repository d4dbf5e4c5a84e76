/*
 * Drives the recipe grid of a compound screen. Init runs once from Awake and builds one
 * CompoundItem cell per recipe in ComposeDefManager, rounded up to a multiple of five. OnEnable
 * and the MsgRefCompound event rebuild three filtered, sorted recipe lists through RefList, and
 * SetTogle copies one of them into the cells. The All, Equipment and Prop handlers switch which
 * list is shown and which tab sprite is lit. cur remembers the list on screen, so a refresh event
 * redraws the same tab.
 */
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;

public class CompoundControl : MonoBehaviour
{
    [SerializeField]
    private GameObject m_item;
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private GameObject sprite_Q;
    [SerializeField]
    private GameObject sprite_Z;
    [SerializeField]
    private GameObject sprite_D;

    [SerializeField]
    private CompoundLeft compoundLeft;
    [SerializeField]
    private UILabel des_label;
    [SerializeField]
    private GameObject obj;
    [SerializeField]
    private UIScrollView m_view;

    [SerializeField]
    private UILabel rightLable;
    /// <summary>
    /// Grid cells created in Init. Their number never changes afterwards, and every filtered list
    /// is a subset of the recipe data, so each list fits in the cells.
    /// </summary>
    List<CompoundItem> m_list = new List<CompoundItem>();
    List<ComposeDef> m_Qlist = new List<ComposeDef>();
    List<ComposeDef> m_Zlist = new List<ComposeDef>();
    List<ComposeDef> m_Dlist = new List<ComposeDef>();
    /// <summary>
    /// Index of the list on screen: 0 for all recipes, 1 for type 1 recipes, 2 for the rest. It is
    /// -1 until the first SetTogle.
    /// </summary>
    int cur = -1;
    /// <summary>
    /// RefCur is subscribed to MsgRefCompound before the cells are built; OnDestroy removes the
    /// same handler.
    /// </summary>
    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.MsgRefCompound, RefCur);
        Init();
    }
    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.MsgRefCompound, RefCur);

    }
    void OnEnable()
    {
        // Each time the panel is shown, it returns to the all tab with the detail object hidden
        // and the description label shown.
        obj.SetActive(false);
        des_label.gameObject.SetActive(true);
        RefList();
        SetTogle(0);
        sprite_Q.SetActive(true);
        sprite_Z.SetActive(false);
        sprite_D.SetActive(false);
    }
    void Init()
    {
        // Language strings store line breaks as the text "/n", so each one is turned into a real
        // newline before the strings are joined.
        des_label.text = Helpers.Language(960002).Replace("/n", "\n") + Helpers.Language(960003).Replace("/n", "\n") + Helpers.Language(960004).Replace("/n", "\n") + Helpers.Language(960005).Replace("/n", "\n") + Helpers.Language(960006).Replace("/n", "\n") + Helpers.Language(960007).Replace("/n", "\n");
        int i = SingleInstance<ComposeDefManager>.instance.data.Count;
        // With no recipe data, the grid is hidden and a message label is shown instead. No cells
        // are created, so later SetTogle calls loop over an empty list.
        if (i <= 0)
        {
            rightLable.gameObject.SetActive(true);
            m_grid.gameObject.SetActive(false);
            rightLable.text = Helpers.Language(960060).Replace("/n", "\n");
            return;
        }
        rightLable.gameObject.SetActive(false);
        m_grid.gameObject.SetActive(true);

        // Rounds the cell count up to a full row of five: 7 recipes gives 7 + 5 - 2 = 10 cells,
        // and SetTogle later closes the last three.
        if (i % 5 != 0)
        {
            i = i + 5 - i % 5;
        }
        for (int j = 0; j < i; ++j)
        {
            GameObject t_go = (GameObject)Instantiate(m_item);
            t_go.SetActive(true);
            CompoundItem ht = t_go.GetComponent<CompoundItem>();
            // Cells are parented under the grid with position and scale reset so that Reposition
            // can lay them out.
            ht.transform.parent = m_grid.transform;
            ht.transform.localPosition = Vector3.zero;
            ht.transform.localScale = Vector3.one;
            m_list.Add(ht);
        }
        m_grid.Reposition();
    }
    void RefList()
    {
        m_Qlist.Clear();
        m_Zlist.Clear();
        m_Dlist.Clear();
        Dictionary<int, ComposeDef> p = SingleInstance<ComposeDefManager>.instance.data;
        foreach (var p1 in p)
        {
            // Recipes above the server's level limit are left out of all three lists.
            if (p1.Value.m_versionlevel > SingleInstance<Helpers>.instance.curServerLvLimit)
            {
                continue;
            }
            // Every remaining recipe goes into the all list. Type 1 recipes also go into the
            // second list and any other type into the third, so each recipe appears in exactly two
            // lists.
            m_Qlist.Add(p1.Value);
            if (p1.Value.m_type == 1)
            {
                m_Zlist.Add(p1.Value);
            }
            else
            {
                m_Dlist.Add(p1.Value);
            }
        }
        Sort(m_Qlist);
        Sort(m_Zlist);
        Sort(m_Dlist);
    }
    /// <summary>
    /// Reorders the list in place. Recipes whose materials are all held come first, in dictionary
    /// order; the rest follow in descending m_id order.
    /// </summary>
    void Sort(List<ComposeDef> list)
    {
        List<ComposeDef> canLst = new List<ComposeDef>();
        List<ComposeDef> notLst = new List<ComposeDef>();
        for (int i = 0; i < list.Count; i++)
        {
            if (isCanCompound(list[i]))
            {
                canLst.Add(list[i]);
            }
            else
            {
                notLst.Add(list[i]);
            }
        }
        for (int i = 0; i < notLst.Count; i++)
        {
            // Swaps whenever a later entry has a larger id, so after pass i position i holds the
            // largest remaining id; for example, ids 3, 9, 5 become 9, 5, 3.
            for (int j = i; j < notLst.Count; j++)
            {
                if (notLst[i].m_id < notLst[j].m_id)
                {
                    ComposeDef _def = notLst[i];
                    notLst[i] = notLst[j];
                    notLst[j] = _def;
                }
            }
        }
        list.Clear();
        for (int i = 0; i < canLst.Count; i++)
        {
            list.Add(canLst[i]);
        }

        for (int i = 0; i < notLst.Count; i++)
        {
            list.Add(notLst[i]);
        }
    }

    /// <summary>
    /// Materials are stored as "id,count" pairs joined by ';'. The recipe counts as makeable only
    /// when, for each pair, the amount from Helpers.GetPileNumber is at least the count. The check
    /// stops at the first shortfall.
    /// </summary>
    bool isCanCompound(ComposeDef def)
    {
        string[] pp = def.m_composeId.Split(';');
        foreach (var p in pp)
        {
            string[] parr = p.Split(',');
            int count = int.Parse(parr[1]);
            if (count > Helpers.GetPileNumber(int.Parse(parr[0])))
            {
                return false;
            }
        }
        return true;
    }
    void SetTogle(int type)
    {
        switch (type)
        {
            case 0:
                // Cells past the end of the chosen list are closed, so they show nothing and
                // ignore clicks.
                for (int i = 0; i < m_list.Count; ++i)
                {
                    if (i < m_Qlist.Count)
                    {
                        m_list[i].Set(m_Qlist[i], isCanCompound(m_Qlist[i]));
                    }
                    else
                    {
                        m_list[i].SetClose();
                    }
                }
                break;

            case 1:
                for (int i = 0; i < m_list.Count; ++i)
                {
                    if (i < m_Zlist.Count)
                    {
                        m_list[i].Set(m_Zlist[i], isCanCompound(m_Zlist[i]));
                    }
                    else
                    {
                        m_list[i].SetClose();
                    }
                }
                break;

            case 2:
                for (int i = 0; i < m_list.Count; ++i)
                {
                    if (i < m_Dlist.Count)
                    {
                        m_list[i].Set(m_Dlist[i], isCanCompound(m_Dlist[i]));
                    }
                    else
                    {
                        m_list[i].SetClose();
                    }
                }
                break;
        }
        // Any other type value fills no cells but is still stored in cur.
        cur = type;
        // The scroll view is reset so the new list starts at its top.
        m_view.ResetPosition();
    }
    public void All()
    {
        // Clicking the tab already shown does nothing.
        if (cur == 0) { return; }
        SetTogle(0);
        sprite_Q.SetActive(true);
        sprite_Z.SetActive(false);
        sprite_D.SetActive(false);
    }
    public void Equipment()
    {
        if (cur == 1) { return; }
        SetTogle(1);
        sprite_Q.SetActive(false);
        sprite_Z.SetActive(true);
        sprite_D.SetActive(false);
    }
    public void Prop()
    {
        if (cur == 2) { return; }
        SetTogle(2);
        sprite_Q.SetActive(false);
        sprite_Z.SetActive(false);
        sprite_D.SetActive(true);
    }
    /// <summary>
    /// Handles MsgRefCompound. Held amounts may have changed, so the lists are rebuilt and
    /// re-sorted before the current tab is redrawn. Before the first OnEnable, cur is -1 and no
    /// cells change.
    /// </summary>
    void RefCur()
    {
        RefList();
        SetTogle(cur);
    }

}
