/*
 * Music player that starts its clip as soon as the clip is assigned and keeps it looping.
 */
using UnityEngine;
namespace UnityCommon
{
	namespace AudioPlay
	{
		public class AudioPlayer : MusicUnitBase
		{
			protected override void MeshSetOver()
			{		
                Play();
                m_source.loop = true;
			}
			


		}
	}
}
