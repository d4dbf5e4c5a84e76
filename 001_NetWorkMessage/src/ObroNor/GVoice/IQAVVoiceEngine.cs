/*
 * Declares the abstract interface of a voice-chat engine: room join, quit and role change, mic and
 * speaker control, background accompaniment playback, and voice messages that are recorded,
 * uploaded, downloaded, played back and turned into text. Callers never construct an engine
 * themselves; GetEngine hands every caller one shared instance, created on first use as the
 * concrete QAVVoiceEngine. Asynchronous results are published through the abstract events, each
 * typed by one of the nested delegates. Most methods return an int, while the Is* queries return
 * bool.
 */
using System;

namespace ObroNor.GVoice
{
	public abstract class IQAVVoiceEngine
	{
		public delegate void JoinRoomCompleteHandler(int result, string error_info);

		public delegate void QuitRoomCompleteHandler(int result, string error_info);

		/// <summary>
		/// Reports several members at once, as an array of member identifiers together with a
		/// single eventID that applies to all of them.
		/// </summary>
		public delegate void MemberVoiceHandler(string[] member, int eventID);

		public delegate void AudioRouteChangeHandler(int code);

		public delegate void UploadReccordFileCompleteHandler(int code, string filepath, string fileid);

		public delegate void DownloadRecordFileCompleteHandler(int code, string filepath, string fileid);

		public delegate void PlayRecordFilCompleteHandler(int code, string filepath);

		public delegate void AccompanyFileCompleteHandler(int code, bool isfinished, string filepath);

		public delegate void SpeechToTextHandler(int code, string fileID, string result);

		public delegate void RecordFileCompleteHandler(int code, string filePath);

		public abstract event JoinRoomCompleteHandler OnJoinRoomComplete;
		public abstract event QuitRoomCompleteHandler OnQuitRoomComplete;
		public abstract event MemberVoiceHandler OnMemberVoice;
		public abstract event AudioRouteChangeHandler OnAudioRouteChange;
		public abstract event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
		public abstract event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
		public abstract event PlayRecordFilCompleteHandler OnPlayRecordFileComplete;
		public abstract event AccompanyFileCompleteHandler OnAccompanyFileCompleteHandler;
		public abstract event SpeechToTextHandler OnSpeechToTextComplete;
		public abstract event RecordFileCompleteHandler OnRecordFileComplete;

		/// <summary>
		/// SetAppInfo and SetAppVersion are the only members that take the application and user
		/// identity; the rest take a room, role, member, file or level.
		/// </summary>
		public abstract int SetAppInfo(string appID, string openID);
		public abstract void SetAppVersion(string appVersion);

		public abstract int Pause();
		public abstract int Resume();
		/// <summary>
		/// The role and authBuffer pair here has the same shape as in ChangeRole below.
		/// </summary>
		public abstract int JoinRoom(int roomID, string role, byte[] authBuffer);
		public abstract int QuitRoom();
		public abstract int ChangeRole(string role, byte[] authBuffer);
		public abstract int OpenMic();
		public abstract int CloseMic();
		public abstract bool IsMicOpen();
		public abstract int OpenSpeaker();
		public abstract int CloseSpeaker();
		public abstract bool IsSpeakerOpen();

		public abstract int GetMicLevel();
		public abstract int SetMicVolume(int volume);
		public abstract int GetMicVolume();
		public abstract int GetSpeakerLevel();
		public abstract int SetSpeakerVolume(int volume);
		public abstract int GetSpeakerVolume();
		public abstract int ForbidMemberVoice(string member, bool bEnable);
		public abstract bool IsMemberVoiceForbidded(string member);
		public abstract string GetQualityTips();
		public abstract bool IsInRoom();
		public abstract int ApplyAccessToken(string accessToken);

		public abstract int EnableLoopBack(bool enable);
		public abstract int StartAccompany(string filePath, bool loopBack, int loopCount, int duckerTimeMs);
		public abstract int StopAccompany(int duckerTimeMs);
		public abstract bool IsAccompanyPlayEnd();
		public abstract int PauseAccompany();
		public abstract int ResumeAccompany();
		public abstract int EnableAccompanyPlay(bool enable);
		public abstract int EnableAccompanyLoopBack(bool enable);
		public abstract int SetAccompanyVolume(int dbVol);
		public abstract int GetAccompanyVolume();
		public abstract UInt32 GetAccompanyFileTotalTimeByMs();
		public abstract UInt32 GetAccompanyFileCurrentPlayedTimeByMs();
		public abstract int SetAccompanyFileCurrentPlayedTimeByMs(UInt32 time);

		public abstract int StartRecording(string filePath);
		public abstract int GetRecordingLevel();
		public abstract int StopRecording();
		public abstract int CancelRecording();
		public abstract int UploadRecordedFile(string filePath);
		public abstract int DownloadRecordedFile(string fileID, string downloadFilePath);
		public abstract int PlayRecordedFile(string downloadFilePath);
		public abstract int GetPlayingLevel();
		public abstract int StopPlayFile();
		public abstract int SpeechToText(string fileID);
		public abstract int SetMaxMessageLength(int msTime);
		public abstract int GetFileParam(string filePath, int[] param);

		public abstract int SetTestEnv(bool test);

		/// <summary>
		/// Null until the first GetEngine call, then set exactly once while sLock is held, and
		/// never reset anywhere in this class.
		/// </summary>
		private static IQAVVoiceEngine sInstance = null;
		private static readonly object sLock = new object();
		/// <summary>
		/// Double-checked locking: the outer null test skips the lock on every call after creation,
		/// and the inner test stops two threads that both saw null from each building an engine,
		/// the second overwriting the first.
		/// </summary>
		public static IQAVVoiceEngine GetEngine()
		{
			if (sInstance == null)
			{
				lock (sLock)
				{
					if (sInstance == null)
					{
						sInstance = new QAVVoiceEngine();
					}
				}
			}
			return sInstance;
		}
	}
}
