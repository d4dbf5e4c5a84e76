/*
 * Handles pet messages by acting on the unit registries. Each processor logs its m_ProtoObj and
 * then creates a pet unit, deletes a unit by id, starts a move between two positions or stops a
 * unit at a position. The pet info handler only logs. The move and stop handlers look the unit up
 * in CharacterManager by id and act only when it exists and is a MessageCharacterController; any
 * other message is dropped without notice.
 */
using ProtoNetWorkMessage;
using UnityEngine;
using UnityCommon.DebugTools;
using SingleInstance;
using Loader;

namespace NetWorkMessage
{
    public class Processergs2c_look_info_pet : ProcesserBase<gs2c_look_info_pet, Processergs2c_look_info_pet>
    {
        public const int ID = 14015;
        public Processergs2c_look_info_pet()
            : base()
        {

        }
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            // The unit is created before the PetManager lookup below. When first is 1, the pet is
            // fetched by the same id, and SetGrow runs only if Find returns one.
            SingleInstance<CharacterManager>.instance.CreatePetUnit(m_ProtoObj.id, m_ProtoObj);
            if (m_ProtoObj.first == 1)
            {
                PetBase pet = SingleInstance<PetManager>.instance.Find(m_ProtoObj.id);
                if (pet != null)
                    pet.SetGrow();

            }
        }
    }
    public class Processergs2c_remove_pet : ProcesserBase<gs2c_remove_pet, Processergs2c_remove_pet>
    {
        public const int ID = 14016;
        public Processergs2c_remove_pet()
            : base()
        {

        }
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            // Removal uses the same CharacterManager id that the look-info handler creates units
            // under.
            SingleInstance<CharacterManager>.instance.DelCharacterUnit(m_ProtoObj.id);
        }
    }

    public class Processergs2c_pet_info : ProcesserBase<gs2c_pet_info, Processergs2c_pet_info>
    {
        public const int ID = 14020;
        public Processergs2c_pet_info()
            : base()
        {

        }
        public override void process()
        {

            // No state changes here; the message is only logged.
            DebugHelper.Log(DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
        }

    }
    public class Processergs2c_pet_move_info : ProcesserBase<gs2c_pet_move_info, Processergs2c_pet_move_info>
    {
        public const int ID = 14018;
        public Processergs2c_pet_move_info()
            : base()
        {

        }
        public override void process()
        {
            DebugHelper.LogWarning(DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            CharacterBase character = SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.id);
            if (character != null)
            {
                // The `as` cast gives null for units of any other type. The two positions are
                // still built, but Move runs only for a MessageCharacterController.
                MessageCharacterController m_MC = character as MessageCharacterController;
                // The start comes from the message's own pos_x, pos_y and pos_z, and the end from
                // pos_infos. Both go through Vector3SCChange.S2C.
                Vector3 star = Vector3SCChange.S2C(m_ProtoObj.pos_x, m_ProtoObj.pos_y, m_ProtoObj.pos_z);
                Vector3 end = Vector3SCChange.S2C(m_ProtoObj.pos_infos.x, m_ProtoObj.pos_infos.y, m_ProtoObj.pos_infos.z);
                if (m_MC != null)
                    m_MC.Move(star, end, 0L, 0L);
            }


        }
    }
    public class Processergs2c_pet_stop_move : ProcesserBase<gs2c_pet_stop_move, Processergs2c_pet_stop_move>
    {
        public const int ID = 14017;
        public Processergs2c_pet_stop_move()
            : base()
        {

        }
        public override void process()
        {
            // `as` on a null lookup also gives null, so the single check below covers both a
            // missing id and a unit of the wrong type.
            MessageCharacterController message = SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.id) as MessageCharacterController;
            Vector3 end = Vector3SCChange.S2C(m_ProtoObj.pos_x, m_ProtoObj.pos_y, m_ProtoObj.pos_z);
            if (message != null)
            {
                // The same position is passed as both start and end, so the unit stops at the
                // position the message gives.
                message.Stop(end, end, 0L, 0L);
            }
        }
    }

}
