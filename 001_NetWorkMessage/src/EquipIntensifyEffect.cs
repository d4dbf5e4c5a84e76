/*
 * Singleton that attaches a strengthen effect under a UI transform according to strengthen level.
 * It records each effect under a caller-supplied unique ID so it can be removed later.
 * CheakAndAddEffect creates at most one effect per ID, RemoveEffect destroys and forgets one, and
 * Clear forgets all of them.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;
/// <summary>
/// 装备强化特效
/// 2014.3.12
/// </summary>
public class EquipIntensifyEffect : SingleInstance<EquipIntensifyEffect>
{
    private const string m_EffectLevle1 = "ui_qianghua_1";
    private const string m_EffectLevle2 = "ui_qianghua_2";
    private const string m_EffectLevle3 = "ui_qianghua_3";
    private const string m_EffectLevle4 = "ui_qianghua_3";

    private const int m_StrongLevel1 = 3;
    private const int m_StrongLevel2 = 5;
    private const int m_StrongLevel3 = 7;
    private const int m_StrongLevel4 = 15;

    /// <summary>
    /// Live effects, keyed by the unique ID each caller passes in.
    /// </summary>
    private Dictionary<long,ParticleSystemBase> m_EffectDic;
    //缩放比例
    private Vector3 m_EffectScale = new Vector3(500, 500, 500);
    
    public EquipIntensifyEffect()
    {
        m_EffectDic = new Dictionary<long, ParticleSystemBase>();
    }

    //强化等级满足要求添加或者替换特效
    public GameObject CheakAndAddEffect(int _strongLevel, Transform _parent,long _uuID)
    {
        if (_parent == null)
        {
            return null;
        }
        
        string tempStr = string.Empty;
        // Levels below 3 get no effect. Levels 3–4 use m_EffectLevle1, 5–6 use m_EffectLevle2, and
        // 7 and above use m_EffectLevle3. For example, level 6 picks m_EffectLevle2.
        if (_strongLevel >= 3 && _strongLevel < 5)
        {
            tempStr = m_EffectLevle1;
        }
        else if(_strongLevel >=5 && _strongLevel < 7)
        {
            tempStr = m_EffectLevle2;
        }
        else if(_strongLevel >= 7 && _strongLevel < 15)
        {
            tempStr = m_EffectLevle3;
        }
        else if (_strongLevel >= 15)
        {
            tempStr = m_EffectLevle3;
        }
        if (tempStr != string.Empty)
        {
            // An ID that already has an entry returns null and keeps its existing effect, so a
            // level change needs RemoveEffect before calling again.
            if (!m_EffectDic.ContainsKey(_uuID))
            {
                ParticleSystemBase pb = EffectManager.instance.Play<ParticleSystemBase>(tempStr, 1f);
                pb.transform.parent = _parent;
                // The effect is scaled by m_EffectScale, placed at the parent's origin, and given
                // a ParticleRenderQueue component.
                pb.transform.localScale = m_EffectScale;
                pb.transform.localPosition = Vector3.zero;
                pb.gameObject.AddComponent<ParticleRenderQueue>();
                m_EffectDic.Add(_uuID,pb);

                return pb.gameObject;
            }
        }

        return null;
    }

    /// <summary>
    /// 根据唯一ID删除特效
    /// </summary>
    /// <param name="_uuID"></param>
    public void RemoveEffect(long _uuID)
    {
        if (m_EffectDic.ContainsKey(_uuID))
        {
            if (m_EffectDic[_uuID] != null && m_EffectDic[_uuID].gameObject != null)
            {
                // Destroys the effect object if it still exists, then drops the entry either way.
                GameObject.DestroyImmediate(m_EffectDic[_uuID].gameObject);
            }
            
            m_EffectDic.Remove(_uuID);
        }
    }

    /// <summary>
    /// 清除全部UI强化特效
    /// </summary>
    public void Clear()
    {
        // Only empties the dictionary; the effect objects themselves are not destroyed here.
        m_EffectDic.Clear();
    }



}
