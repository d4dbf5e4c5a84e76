/*
 * One-shot effect player that plays its clip once; when the clip has stopped, it asks AudioManager
 * to destroy it.
 */
using UnityCommon.SingleInstance;
using UnityEngine;

namespace UnityCommon
{
	namespace AudioPlay
	{
		public class SFXPlayer : MusicUnitBase
		{
			protected override void MeshSetOver()
			{
				Play();
				m_source.loop = false;
			}

			void Update()
			{
				if( m_source.clip != null && !m_source.isPlaying )
				{
					AudioManager.instance.StopSFX(this);
				}
			}


		}
	}
}
