using System;
using UnityEngine;

/// <summary>
/// Controller on a player's loaded mesh: its bones (weapon, hit, wing), its animator, the
/// animation events it forwards to the character, and the weapon it carries.
/// </summary>
public class PlayerMeshControl : MeshControllerBase
{
    public GameObject m_weaponBone;
    public GameObject m_hitBone;
    public GameObject m_wingBone;

    private Animator m_animator;
    private Action<string> m_eventListener;
    private Weapon m_weapon;
    private int m_strongLevel;
    private int m_weaponStar;

    private Animator animator
    {
        get
        {
            if (m_animator == null)
                m_animator = GetComponentInChildren<Animator>();
            return m_animator;
        }
    }

    public void SetBool(string name, bool value)
    {
        if (animator != null)
            animator.SetBool(name, value);
    }

    public void SetInt(string name, int value)
    {
        if (animator != null)
            animator.SetInteger(name, value);
    }

    public void SetSpeed(float speed)
    {
        if (animator != null)
            animator.speed = speed;
    }

    public void Play(string name, int layer, float time)
    {
        if (animator != null)
            animator.Play(name, layer, time);
    }

    /// <summary>
    /// The character that receives this mesh's animation events.
    /// </summary>
    public void AddEventListener(Action<string> listener)
    {
        m_eventListener += listener;
    }

    /// <summary>
    /// Called by the animation's events.
    /// </summary>
    public void OnAnimationEvent(string name)
    {
        if (m_eventListener != null)
            m_eventListener(name);
    }

    /// <summary>
    /// Puts the weapon mesh of this name in the hand (the weapon bone), replacing the one held;
    /// strongLevel and star are the weapon's strengthen level and star state (quality*10+star),
    /// which its look follows. type 1 is a character in the scene, 0 a preview in a panel.
    /// </summary>
    public void ChangeWeaponMesh(string meshName, int type, int strongLevel, int star)
    {
        m_strongLevel = strongLevel;
        m_weaponStar = star;
        GameObject bone = m_weaponBone != null ? m_weaponBone : gameObject;
        for (int i = bone.transform.childCount - 1; i >= 0; i--)
        {
            Destroy(bone.transform.GetChild(i).gameObject);
        }
        m_weapon = null;
        if (string.IsNullOrEmpty(meshName))
            return;
        m_weapon = UnityCommon.GameUnitCreater.CreateGameUnit<Weapon>();
        m_weapon.m_resourceName = meshName;
        m_weapon.transform.parent = bone.transform;
        m_weapon.transform.localPosition = Vector3.zero;
        m_weapon.transform.localRotation = Quaternion.identity;
        m_weapon.transform.localScale = Vector3.one;
        if (type == 0)
            m_weapon.gameObject.layer = LayerDefault.UILayer;
        ChangeWeaponTexture();
    }

    /// <summary>
    /// The weapon's look follows its strengthen level and, for the character wearing it, the star
    /// state the server last sent.
    /// </summary>
    public void ChangeWeaponTexture()
    {
        CharacterBase character = GetComponentInParent<CharacterBase>();
        if (character != null && character.m_info != null)
            m_weaponStar = character.m_info.m_weaponStart;
        if (m_weapon == null)
            return;
        foreach (Renderer renderer in m_weapon.GetComponentsInChildren<Renderer>(true))
        {
            renderer.material.SetFloat("_StrongLevel", m_strongLevel);
            renderer.material.SetFloat("_Star", m_weaponStar);
        }
    }

    /// <summary>
    /// Moves the held weapon to the UI layer once its mesh is loaded; false while there is none
    /// yet, so a panel preview asks again later.
    /// </summary>
    public bool SetWeaponeUILayer()
    {
        if (m_weaponBone == null)
            return false;
        Weapon weapon = m_weaponBone.GetComponentInChildren<Weapon>(true);
        if (weapon == null || weapon.m_meshController == null)
            return false;
        foreach (Transform tran in weapon.GetComponentsInChildren<Transform>(true))
        {
            tran.gameObject.layer = LayerDefault.UILayer;
        }
        return true;
    }
}
