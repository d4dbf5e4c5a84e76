/*
 * Shared base for music and effect players. Awake adds the AudioSource. LoadAudio starts a
 * SoundClipCreater, which calls SetClip once the clip has loaded, and SetClip then runs the
 * MeshSetOver hook that subclasses use to start playback.
 */
using System;
using UnityEngine;
using UnityCommon.DebugTools;
using UnityCommon.ResLoader;
namespace UnityCommon
{
	namespace AudioPlay
	{
		public class MusicUnitBase : UnitBase
		{
            protected AudioSource m_source = null;

			protected bool m_isPlay = true;
			private SoundClipCreater m_creater;

			protected virtual void Awake()
			{
				m_source = this.gameObject.AddComponent<AudioSource>();
			}

			public void SetClip( AudioClip source)
			{
				m_source.clip = source;
				if( source != null )
					MeshSetOver();
			}

			protected override void InitResource(string resourceName, System.Action<bool> action = null)
			{
				m_resourceName = resourceName;
				m_creater = new SoundClipCreater( resourceName , this, action);
			}

			protected virtual void MeshSetOver()
			{

			}

			public void SetVolume( float volume )
			{
				if( m_source != null )
					m_source.volume = volume;
			}
			/// <summary>
			/// Unlike SetClip, assigns the clip without running MeshSetOver, so nothing starts
			/// playing.
			/// </summary>
			public void setClip(AudioClip clip)
			{
				m_source.clip = clip;
			}

			public void Play()
			{
				// Does nothing until a clip is assigned and ready.
				if( m_source.clip != null && m_source.clip.isReadyToPlay)
					m_source.Play();
			}

			public void Pause()
			{
				if( m_source.clip != null && m_source.clip.isReadyToPlay )
					m_source.Pause();
			}

			public void LoadAudio(string name)
			{
				InitResource( name, null );
			}

			/// <summary>
			/// Sets the distance range over which the source's 3D volume falls off.
			/// </summary>
			public void SetDis( float maxDis, float minDis)
			{
				m_source.maxDistance = maxDis ;
				m_source.minDistance = minDis ;
			}

			public void RollMode()
			{
                m_source.rolloffMode = AudioRolloffMode.Linear;
			}
		}
	}
}
