using System.Collections.Generic;
using UnityEngine;
using UnityCommon;
using SingleInstance;
using ProtoNetWorkMessage;

/// <summary>
/// Every character in the scene by server id, the main character included: it makes the units the
/// server shows (players, monsters, NPCs, pets), files them with their kind's manager and removes
/// them when they leave the view.
/// </summary>
public class CharacterManager : SingleInstance<CharacterManager>
{
    Dictionary<long, CharacterBase> m_units = new Dictionary<long, CharacterBase>();

    public CharacterBase GetCharacter(long id)
    {
        CharacterBase unit;
        if (m_units.TryGetValue(id, out unit) && unit == null)
        {
            // Destroyed with its scene.
            m_units.Remove(id);
        }
        return unit;
    }

    /// <summary>
    /// Files the main character under its player id.
    /// </summary>
    public void AddMainCharacter(MainCharacterController main)
    {
        m_units[main.m_info.m_ID] = main;
    }

    public void CreateCharacterUnit(long id, gs2c_look_info_player message)
    {
        GamePlayerInfo info = new GamePlayerInfo();
        info.m_ID = id;
        info.m_objType = OBJECT_TYPE.NTYPE_PLAYER;
        info.m_name = message.name;
        info.m_level = message.level;
        info.m_career = message.career;
        info.m_pos = Position(message.pos_x, message.pos_y, message.pos_z);
        info.m_HP = message.hp;
        info.m_maxHP = message.hp_total;
        info.m_speed = message.speed * 0.01f;
        info.m_state = message.state;
        PlayerBase player = Create<PlayerBase>(id, info, SingleInstance<Helpers>.instance.AccordingCareerGetModelName(message.career));
        SingleInstance<PlayerManager>.instance.Add(player);
    }

    public void CreateMonsterUnit(long id, gs2c_look_info_monster message)
    {
        GamePlayerInfo info = MonsterInfo(id, message.monster_data_id, message.hp, message.hp_total, message.speed);
        info.m_objType = OBJECT_TYPE.NTYPE_MONSTER;
        info.m_pos = Position(message.pos_x, message.pos_y, message.pos_z);
        info.m_state = message.state;
        MonsterBase monster = Create<MonsterBase>(id, info, ModelOf(message.monster_data_id));
        SingleInstance<MonsterManager>.instance.Add(monster);
    }

    public void CreateNPCUnit(long id, gs2c_look_info_npc message)
    {
        NpcDef def = SingleInstance<NpcDefManager>.instance.GetDataByID(message.npc_data_id);
        GamePlayerInfo info = new GamePlayerInfo();
        info.m_ID = id;
        info.m_objType = OBJECT_TYPE.NTYPE_NPC;
        info.m_configID = message.npc_data_id;
        info.m_name = def == null ? string.Empty : Helpers.Language(def.m_nameID);
        info.m_pos = Position(message.pos_x, message.pos_y, message.pos_z);
        NPCBase npc = Create<NPCBase>(id, info, def == null ? string.Empty : def.m_model, (n) => n.m_def = def);
        SingleInstance<NpcManager>.instance.Add(npc);
    }

    public void CreatePetUnit(long id, gs2c_look_info_pet message)
    {
        GamePlayerInfo info = MonsterInfo(id, message.monster_data_id, message.hp, message.hp_total, message.speed);
        info.m_objType = OBJECT_TYPE.NTYPE_PET;
        info.m_pos = Position(message.pos_x, message.pos_y, message.pos_z);
        PetBase pet = Create<PetBase>(id, info, ModelOf(message.monster_data_id), (p) =>
        {
            p.m_ownerID = message.owner_id;
            p.m_petType = message.pet_type;
        });
        SingleInstance<PetManager>.instance.Add(pet);
    }

    /// <summary>
    /// Removes a unit that left the view; the main character stays.
    /// </summary>
    public void DelCharacterUnit(long id)
    {
        CharacterBase unit;
        if (!m_units.TryGetValue(id, out unit) || unit is MainCharacterController)
        {
            return;
        }
        m_units.Remove(id);
        SingleInstance<PlayerManager>.instance.Remove(id);
        SingleInstance<MonsterManager>.instance.Remove(id);
        SingleInstance<NpcManager>.instance.Remove(id);
        SingleInstance<PetManager>.instance.Remove(id);
        if (unit != null)
        {
            if (SingleInstance<GameGlobalData>.instance.m_seleteChatacter == unit)
            {
                SingleInstance<GameGlobalData>.instance.m_seleteChatacter = null;
                SingleInstance<Scene.SceneEventManager>.instance.OnEvent<MessageCharacterController>(Scene.SceneEventEnum.SeleteCharacterChange, null);
            }
            unit.Destroy();
        }
    }

    /// <summary>
    /// Removes every unit but the main character, so the server can show them again.
    /// </summary>
    public void Clear()
    {
        foreach (long id in new List<long>(m_units.Keys))
        {
            DelCharacterUnit(id);
        }
    }

    /// <summary>
    /// Drops every unit, the main character too: the scene that held them is gone, and the target
    /// with them (its head hides).
    /// </summary>
    public void ClearScene()
    {
        Clear();
        m_units.Clear();
        SingleInstance<GameGlobalData>.instance.m_seleteChatacter = null;
        SingleInstance<Scene.SceneEventManager>.instance.OnEvent<MessageCharacterController>(Scene.SceneEventEnum.SeleteCharacterChange, null);
    }

    /// <summary>
    /// A unit the server shows again is made anew.
    /// </summary>
    T Create<T>(long id, GamePlayerInfo info, string model, System.Action<T> setup = null) where T : MessageCharacterController
    {
        DelCharacterUnit(id);
        T unit = GameUnitCreater.CreateGameUnit<T>();
        if (setup != null)
        {
            setup(unit);
        }
        unit.Init(info, model);
        m_units[id] = unit;
        return unit;
    }

    static GamePlayerInfo MonsterInfo(long id, int dataID, int hp, int maxHP, int speed)
    {
        MonsterPropertyDef def = SingleInstance<MonsterPropertyDefManager>.instance.GetDataByID(dataID);
        GamePlayerInfo info = new GamePlayerInfo();
        info.m_ID = id;
        info.m_configID = dataID;
        info.m_HP = hp;
        info.m_maxHP = maxHP;
        info.m_speed = speed * 0.01f;
        if (def != null)
        {
            info.m_name = Helpers.Language(def.m_monster_name);
            info.m_level = def.m_level;
        }
        return info;
    }

    static string ModelOf(int monsterDataID)
    {
        MonsterPropertyDef def = SingleInstance<MonsterPropertyDefManager>.instance.GetDataByID(monsterDataID);
        return def == null ? string.Empty : def.m_model;
    }

    /// <summary>
    /// The ground point under the server's position.
    /// </summary>
    static Vector3 Position(int x, int y, int z)
    {
        Vector3 pos = Vector3SCChange.S2C(x, y, z);
        return MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(pos.x, pos.z);
    }

    /// <summary>
    /// The nearest live unit within range of pos that match takes, or null.
    /// </summary>
    public static T GetNear<T>(IEnumerable<T> units, Vector3 pos, float range, System.Func<T, bool> match) where T : MessageCharacterController
    {
        T near = null;
        float min = range;
        foreach (T unit in units)
        {
            if (unit == null || unit.m_bDead || !match(unit))
            {
                continue;
            }
            float d = Vector3.Distance(pos, unit.transform.localPosition);
            if (d <= min)
            {
                min = d;
                near = unit;
            }
        }
        return near;
    }

    /// <summary>
    /// Adds the live units within range of pos to list with their distances.
    /// </summary>
    public static void GetNearList<T>(IEnumerable<T> units, ref Dictionary<MessageCharacterController, float> list, Vector3 pos, float range) where T : MessageCharacterController
    {
        foreach (T unit in units)
        {
            if (unit == null || unit.m_bDead)
            {
                continue;
            }
            float d = Vector3.Distance(pos, unit.transform.localPosition);
            if (d <= range)
            {
                list[unit] = d;
            }
        }
    }

    /// <summary>
    /// Mini map points of the units within range of the main character.
    /// </summary>
    public static List<MiniPosInfo> GetPosInRange<T>(IEnumerable<T> units, float range) where T : CharacterBase
    {
        List<MiniPosInfo> list = new List<MiniPosInfo>();
        MainCharacter main = MonoSingleInstanceNoCreate<MainCharacter>.instance;
        if (main == null || main.m_control == null)
        {
            return list;
        }
        Vector3 center = main.m_control.transform.position;
        foreach (T unit in units)
        {
            if (unit != null && Vector3.Distance(center, unit.transform.position) <= range)
            {
                list.Add(new MiniPosInfo(unit.transform.position, (byte)unit.m_info.m_objType));
            }
        }
        return list;
    }
}
