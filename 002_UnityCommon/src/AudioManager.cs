/*
 * Plays one looping music track and any number of one-shot sound effects, each on its own player
 * object created under this object unless a parent object is given. Awake moves the scene's audio
 * listener from the main camera onto this object, so SetListenerPos sets where sound is heard
 * from. Music players sit in a name-keyed table that holds at most the current track. Effect
 * players sit in a list, and an SFXPlayer removes itself from it through StopSFX when its clip
 * ends. Stored volumes also apply to players created later, while the two enable flags only decide
 * whether new players are created.
 */
using System;
using System.Collections.Generic;
using UnityCommon.SingleInstance;
using UnityCommon.ResLoader;
using UnityEngine;
using UnityCommon.DebugTools;

namespace UnityCommon
{
	namespace AudioPlay
	{
		public class AudioManager :  MonoSingleInstanceDontDestroy<AudioManager>
		{
            /// <summary>
            /// Public, so it can be set directly, but doing so skips the start or stop that
            /// SetIsPlayerMusic performs.
            /// </summary>
            public bool m_isPlayMusic = true;
            public bool m_isPlaySFX = true;

			private AudioListener m_listener = null;
			private Dictionary<string, AudioPlayer> m_data = null;
			private List<SFXPlayer> m_sfx = null;
			private float m_musicVolume = 1.0f;
			private float m_sfxVolume = 1.0f;
			/// <summary>
			/// Set even while music is disabled, so turning music back on can start the same track.
			/// </summary>
			private string m_playMusicName = "";
			void Awake()
			{
				// Removing the camera's listener before adding one here keeps a single
				// AudioListener in the scene, which Unity expects.
				if( Camera.main != null )
				{
					AudioListener listener = Camera.main.gameObject.GetComponent<AudioListener>();
					if( listener != null )
						Destroy(listener);
				}

				m_listener = this.gameObject.AddComponent<AudioListener>();
				m_data = new Dictionary<string, AudioPlayer>();
				m_sfx = new List<SFXPlayer>();
			}

			public void SetListenerPos(Vector3 v)
			{
				this.gameObject.transform.position = v;
			}

			public void PlayMusic( string name , GameObject go = null)
			{
				m_playMusicName = name;
                if (m_isPlayMusic)
                {
                    // Asking for the track that is already loaded does nothing, so it is not
                    // restarted; any other name destroys every current music player first, so at
                    // most one track exists.
                    if ( !m_data.ContainsKey(name) )
                    {
                        foreach( var kv in m_data )
                        {
                            GameObject.DestroyImmediate( kv.Value.gameObject );
                        }
                        m_data.Clear();


                        AudioPlayer player = CreatePlayer<AudioPlayer>();

                        if (go != null)
                            player.transform.parent = go.transform;
                        player.LoadAudio(name);
                        player.SetVolume(m_musicVolume);
                        m_data.Add(name, player);
                    }
                }
			}

			public void PlaySFX( string name, GameObject go = null, float volume = -1)
			{
                if (m_isPlaySFX)
                {
                    SFXPlayer player = CreatePlayer<SFXPlayer>();

                    if (go != null)
                        player.transform.parent = go.transform;
                    player.LoadAudio(name);

                    // A negative volume, the default -1, means use the stored effect volume; 0 is
                    // kept as an explicit silent volume.
                    if(volume < 0)
                        player.SetVolume(m_sfxVolume);
                    else
                        player.SetVolume( volume);

                    m_sfx.Add(player);
                }
			}


			public void PlaySFXOnce(string name, GameObject go = null, float volume = -1)
			{
                if (m_isPlaySFX)
                {
                    SFXPlayer player = CreatePlayer<SFXPlayer>();

                    if (go != null)
                        player.transform.parent = go.transform;
                    player.LoadAudio(name);

                    if (volume < 0)
                        player.SetVolume(m_sfxVolume);
                    else
                        player.SetVolume( volume );

                    // Only the first older player with the same resource name is destroyed, and
                    // the new player is added after the loop, so it is never the one removed. The
                    // break is required because removing from m_sfx makes the foreach enumerator
                    // throw on its next step.
                    foreach (SFXPlayer pl in m_sfx)
                    {
                        if (string.Equals(pl.m_resourceName, name) )
                        {
                            GameObject.DestroyImmediate(pl.gameObject);
                            m_sfx.Remove(pl);
                            break;
                        }
                    }
                    m_sfx.Add(player);
                }
			}




			public void Pause()
			{
				// Looks up the playing track name.
				if( m_data.ContainsKey( m_playMusicName) )
				{
					m_data[ m_playMusicName].Pause();
				}
			}


			public void StopSFX( SFXPlayer player  )
			{
				// Called by SFXPlayer once its clip has finished; a player that is not in the list
				// is ignored.
				if( m_sfx.Contains( player ))
				{
					GameObject.DestroyImmediate( player.gameObject );
					m_sfx.Remove(player);
				}
			}

			public void StopMusic( string name )
			{
				AudioPlayer player;
				
				// Removes only the named entry; an unknown name does nothing.
				if( m_data.TryGetValue(name, out player))
				{
					player.Pause();
					GameObject.DestroyImmediate( player.gameObject );
					m_data.Remove(name);
				}
			}


			public void ClearMusic()
			{
				foreach( var kv in m_data )
				{
					GameObject.DestroyImmediate( kv.Value.gameObject );
				}
				m_data.Clear();
			}

			public void ClearSFX()
			{
				foreach( var kv in m_sfx )
				{
					// Destroys the SFXPlayer's GameObject, like ClearMusic.
					GameObject.DestroyImmediate( kv.gameObject );
				}
				m_sfx.Clear();
			}

			public void Clear()
			{
				ClearMusic();
				ClearSFX();
			}


			public void SetMusicVolume( float volume )
			{
				// Kept even when music is off, so the next PlayMusic uses it; only the current
				// track's player is updated now.
				m_musicVolume = volume;
                if (m_isPlayMusic)
                {
                    AudioPlayer player;
                    if (m_data.TryGetValue(m_playMusicName, out player))
                    {
                        player.SetVolume(volume);
                    }
                }
			}

			public void SetSFXVolume( float volume)
			{
				m_sfxVolume = volume;
                if (m_isPlaySFX)
                {
                    // Applies to every live effect, replacing any explicit volume it was started
                    // with.
                    foreach (SFXPlayer pl in m_sfx)
                        pl.SetVolume(volume);
                }
			}

			public void SetIsPlayerMusic( bool isPlay)
			{
				m_isPlayMusic = isPlay;
				// Turning music on replays the remembered track and turning it off destroys its
				// player, so music restarts from the beginning rather than resuming.
				if( m_isPlayMusic )
				{
					PlayMusic( m_playMusicName);
				}
				else
				{
					StopMusic( m_playMusicName);
				}
			}

			public void SetIsPlayerSFX( bool isPlay)
			{
				// Only blocks new effects; effects already playing continue.
				m_isPlaySFX = isPlay;
			}

			public SFXPlayer GetSFX( string name)
			{
				// Returns the first effect player with a matching resource name, or null for a
				// null or empty name or when no effects are live.
				if( !string.IsNullOrEmpty( name) && m_sfx.Count > 0)
				{
					SFXPlayer player = m_sfx.Find(x=>x.m_resourceName.Equals( name));
					return player;
				}

				return null;
			}

			public AudioPlayer GetAudioPlayer(string name )
			{
				if( !string.IsNullOrEmpty( name) && m_data.ContainsKey(name))
				{
					AudioPlayer player = m_data[name];
					return player;
				}
				return null;
			}

			private T CreatePlayer<T>() where T: UnitBase
			{
				T player = GameUnitCreater.CreateGameUnit<T>(); 
				// Players start under this object; PlaySFX and PlayMusic may then reparent them to
				// the given object.
				player.transform.parent = this.gameObject.transform;
				return player;
			}

			private void ClearListener()
			{
				if( Camera.main != null )
				{
					AudioListener listener = Camera.main.gameObject.GetComponent<AudioListener>();
					if( listener != null )
						Destroy(listener);
				}
			}

		}
	}
}
