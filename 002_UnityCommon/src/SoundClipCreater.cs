/*
 * Connects a finished clip load to a MusicUnitBase. Whichever load path completes, the handler
 * returns if the creater is no longer in use, and calls NoUsed if the player's object is gone.
 * Otherwise it hands the clip to SetClip and reports the result through m_action.
 */
using System;
using UnityEngine;
using UnityCommon.DebugTools;
using UnityCommon.ResLoader;

namespace UnityCommon
{
	namespace AudioPlay
	{
		public class SoundClipCreater : CreaterBase
		{
			AudioClip m_clip;
			MusicUnitBase m_music;

			public SoundClipCreater( string resourceName, MusicUnitBase root , System.Action<bool> action = null) : base(resourceName, root.gameObject, action)
			{
				m_music = root;
			}

            protected override void ResourceLoadSuccess( ResourceCreater creater, object o )
            {
                if (!m_isUsing )
                    return ;

                if (m_root == null || m_root.gameObject == null)
                {
                    NoUsed();
                    return ;
                }

				// GetObject returns null when the asset is not an AudioClip, and that case is
				// reported as false.
				m_clip = creater.GetObject<AudioClip>();
				if( m_clip == null )
				{
					if( null != m_action )
						m_action(false);
					return ;
				}
				m_music.SetClip( m_clip);
				if( null != m_action )
					m_action(true);
			}

			protected override void WWWLoadSuccess( WWWCreater creater , object o )
			{
				if( !m_isUsing)
					return ;
				if( m_root == null || m_root.gameObject == null)
				{
					NoUsed();
					return ;
				}

				WWW www = creater.GetLoader().GetData();
				// A missing clip here returns without calling m_action, whereas the Resources path
				// reports false.
				if( www.audioClip == null)
					return ;

				m_clip = www.audioClip;

				if( m_clip == null )
                {
                    if (null != m_action)
                        m_action(false);
					return ;
                }

				m_music.SetClip( m_clip);
                if (null != m_action)
                    m_action(true);
			}

		}
	}
}
