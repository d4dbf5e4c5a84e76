/*
 * Adds a buff to the main character. duration and total_time are divided by 1000 in floating
 * point, so 2500 becomes 2.5, and power_percent is passed as text.
 */
using ProtoNetWorkMessage;
using UnityEngine;

namespace NetWorkMessage
{
	public class Processergs2c_buffer_attach : ProcesserBase<gs2c_buffer_attach, Processergs2c_buffer_attach>
	{
		public const int ID = 12013;

		public Processergs2c_buffer_attach()
		{
		}

		public override void process()
		{
			SingleInstance.SingleInstance<MainCharacterBuffs>.instance.Add( m_ProtoObj.buff_id,
					m_ProtoObj.duration * 1f / 1000,
					m_ProtoObj.total_time * 1f / 1000,
					m_ProtoObj.power_percent.ToString()
				);
		}
	}
}
