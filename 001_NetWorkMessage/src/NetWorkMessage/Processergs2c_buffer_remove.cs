/*
 * Removes the buff with the message's buff_id from the main character's buffs; this processor does
 * no logging and raises no UI event.
 */
using System.Collections.Generic;
using ProtoNetWorkMessage;
using UnityEngine;

namespace NetWorkMessage
{
	public class Processergs2c_buffer_remove : ProcesserBase<gs2c_buffer_remove, Processergs2c_buffer_remove>
	{
		public const int ID = 12014;

		public Processergs2c_buffer_remove()
		{
		}

		public override void process()
		{
			SingleInstance.SingleInstance<MainCharacterBuffs>.instance.Remove( m_ProtoObj.buff_id );
		}
	}
}
