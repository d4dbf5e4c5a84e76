/*
 * Shows one fashion entry as a selectable row and, when clicked, drives the shared equipment and
 * wing preview panels. Set stores the FashionInfo, copies its name into both labels, puts the row
 * in its normal look and activates it. Click demotes the row held in
 * FashionManager.instance.selectNode, records itself there, switches to the selected look and
 * calls Ref. Ref chooses the career-specific list from the data by FashionManager.instance.career,
 * then shows either the equipment panel (with the medal from RefMedal) or the wing panel and hides
 * the other one. Set must run before Click, since Ref does nothing while m_data is null.
 */
using System.Collections.Generic;
using DataCenter;
using UnityEngine;

public class FashionNode : MonoBehaviour
{
    [SerializeField]
    private UILabel m_normalName;
    [SerializeField]
    private UILabel m_selectName;
    [SerializeField]
    private GameObject m_normalObject;
    [SerializeField]
    private GameObject m_selectObject;
    [SerializeField]
    private FashionEquipment m_fashionEquipment;
    [SerializeField]
    private FashionWing m_fashionWing;
    private FashionInfo m_data;

    public FashionInfo data
    {
        get
        {
            return m_data;
        }
    }

    public void Set(FashionInfo data)
    {
        m_data = data;
        if (m_data != null)
        {
            // Both labels get the same name so the text is present in either visual state; with
            // null data this is skipped and the labels keep whatever text they had.
            m_selectName.text = m_normalName.text = m_data.name;
        }
        // Set always returns the row to the normal look, even if it was the selected one before.
        Normal();
        gameObject.SetActive(true);
    }

    public void Reset()
    {
        gameObject.SetActive(false);
    }

    public void Normal()
    {
        m_normalObject.SetActive(true);
        m_selectObject.SetActive(false);
        // Only m_normalName is recoloured; m_selectName keeps its own colour. Channels are 0-255
        // values divided by 255 to fit Unity's 0-1 range, e.g. 236 / 255 ≈ 0.925.
        m_normalName.color = new Color(236.0f / 255.0f, 200.0f / 255.0f, 108.0f / 255.0f);
    }

    public void Select()
    {
        m_normalObject.SetActive(false);
        m_selectObject.SetActive(true);
        m_normalName.color = new Color(247.0f / 255.0f, 221.0f / 255.0f, 154.0f / 255.0f);
    }

    public void Click()
    {
        // Null on the first click, when nothing has been selected yet; clicking the same row twice
        // makes it normal and then selected again.
        if (FashionManager.instance.selectNode != null)
        {
            FashionManager.instance.selectNode.Normal();
        }
        FashionManager.instance.selectNode = this;
        Select();
        Ref();
    }

    public void Ref()
    {
        if (m_data != null)
        {
            switch (m_data.type)
            {
                case FashionInfo.FashionType.Equipment:
                {
                    // Stays null if the career matches none of the three cases, and null is then
                    // passed to Show.
                    List<Item> equipmentList = null;
                    switch (FashionManager.instance.career)
                    {
                        case global::CommonEnum.Career_Type.Warrior:
                        {
                            // The type tag must match the real class: if an Equipment entry is not
                            // a FashionEquipmentInfo, the as-cast yields null and the member
                            // access throws.
                            equipmentList = (m_data as FashionEquipmentInfo).warriorEquipment;

                        }
                            break;
                        case global::CommonEnum.Career_Type.Master:
                        {
                            equipmentList = (m_data as FashionEquipmentInfo).masterEquipment;   
                        }
                            break;
                        case global::CommonEnum.Career_Type.Taoist:
                        {
                            equipmentList = (m_data as FashionEquipmentInfo).taoistEquipment;   
                        }
                            break;
                    }
				
						
                    m_fashionEquipment.Show(equipmentList);
                    // The medal is refreshed only in the equipment branch, because the wing branch
                    // hides the equipment panel that shows it.
                    RefMedal();
                    m_fashionWing.Hide();
                }
                    break;
                case FashionInfo.FashionType.Wing:
                {
                    // Same career selection as the equipment branch; the data must be a
                    // FashionWingInfo for the cast to succeed.
                    List<WingDef> wingList = null;
                    switch (FashionManager.instance.career)
                    {
                        case global::CommonEnum.Career_Type.Warrior:
                        {
                            wingList = (m_data as FashionWingInfo).warriorWing;
                        }
                            break;
                        case global::CommonEnum.Career_Type.Master:
                        {
                            wingList = (m_data as FashionWingInfo).masterWing;   
                        }
                            break;
                        case global::CommonEnum.Career_Type.Taoist:
                        {
                            wingList = (m_data as FashionWingInfo).taoistWing;   
                        }
                            break;
                    }

                    m_fashionEquipment.Hide();
                    m_fashionWing.Show(wingList);
                }
                    break;
            }
            
        }
    }

    /// <summary>
    /// Finds the first medal in the current career's list whose ItemID equals
    /// FashionManager.instance.selectMedal. For example, selectMedal 5 with IDs [3, 5, 5] picks the
    /// first 5. With no match, or an unlisted career, null is passed to ShowMedal.
    /// </summary>
    public void RefMedal()
    {
        Item item = null;
        switch (FashionManager.instance.career)
        {
            case global::CommonEnum.Career_Type.Warrior:
            {
                foreach (var temp in FashionManager.instance.warriorMedal)
                {
                    if (FashionManager.instance.selectMedal == temp.ItemID)
                    {
                        item = temp;
                        // This break leaves only the foreach; the case's own break follows it.
                        break;
                    }
                }
            }
                break;
            case global::CommonEnum.Career_Type.Master:
            {
                foreach (var temp in FashionManager.instance.masterMedal)
                {
                    if (FashionManager.instance.selectMedal == temp.ItemID)
                    {
                        item = temp;
                        break;
                    }
                }
            }
                break;
            case global::CommonEnum.Career_Type.Taoist:
            {
                foreach (var temp in FashionManager.instance.taoistMedal)
                {
                    if (FashionManager.instance.selectMedal == temp.ItemID)
                    {
                        item = temp;
                        break;
                    }
                }
            }
                break;

                
        }
				
				
        m_fashionEquipment.ShowMedal(item);

    }
}
