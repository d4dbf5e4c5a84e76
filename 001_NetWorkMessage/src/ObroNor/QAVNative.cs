/*
 * Declares static entry points into the native qavsdk library, so managed code can call its
 * context, room, audio-control and voice-message functions directly. Data moves through opaque
 * handles: the getter calls return IntPtr values, and each value is passed back as the first
 * argument of its matching family. For example, the room handle from QAVSDK_AVContext_GetRoom
 * feeds the AVRoom calls, and the audio-control handle feeds the AVAudioCtrl calls. Every import
 * uses the Cdecl convention, every string goes out as narrow null-terminated text, and completion
 * is reported through managed delegates handed to native code.
 */
using System;
using System.Runtime.InteropServices;
namespace ObroNor
{
    /// <summary>
    /// The class holds no state of its own and contains only static declarations, so nothing here
    /// tracks which handles are valid or in what order the native calls were made.
    /// </summary>
    public class QAVNative
    {
        /// <summary>
        /// This has to be a const because DllImport arguments must be compile-time constants. The
        /// runtime resolves this bare name to the platform's library file, adding the usual prefix
        /// and extension when it probes.
        /// </summary>
        public const string MyLibName = "qavsdk";

        /// <summary>
        /// The int result is returned unchanged, as with the other int-returning imports, and
        /// nothing in this class interprets it, so callers decide which values mean success.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_Poll ();
        
        /// <summary>
        /// The result is returned as a raw IntPtr rather than a marshaled string, so the marshaler
        /// neither copies nor frees what it points to, and reading it is left to the caller.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr QAVSDK_GetVersion ();
    
        /// <summary>
        /// The string is copied into a temporary null-terminated ANSI buffer that lasts only for
        /// this call, so the native side must copy the text if it needs it afterward.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern void QAVSDK_SetAppVersion ([MarshalAs(UnmanagedType.LPStr)]string sAppVersion);

        /// <summary>
        /// This returns the handle that is passed back as the appchannel argument of the two
        /// AppChannelMgr setters below, and nothing in this class releases it.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr QAVSDK_AppChannelMgr_GetInstance ();
    
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AppChannelMgr_SetIMChannelType (IntPtr appchannel, int type);
    
        /// <summary>
        /// By default a managed bool parameter is marshaled as a four-byte value, zero for false
        /// and one for true, rather than as a single byte.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AppChannelMgr_SetTestEnv (IntPtr appchannel, bool test);

        /// <summary>
        /// This is the source of the avcontext handle used by the AVContext functions, including
        /// GetRoom and GetAudioCtrl, which obtain the room and audio-control handles from it.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr QAVSDK_AVContext_GetInstance ();

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern void QAVSDK_AVContext_SetLogLevel (IntPtr avcontext, int logLevel);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern void QAVSDK_AVContext_SetLogPath (IntPtr avcontext, [MarshalAs(UnmanagedType.LPStr)]string logDir);

        /// <summary>
        /// A bool return is read from a four-byte value, so any nonzero result comes back as true.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern bool QAVSDK_AVContext_IsContextStarted (IntPtr avcontext);

        /// <summary>
        /// The callback delegate is turned into a native function pointer for this call. That
        /// pointer stays valid only while the delegate object is reachable, so the caller must keep
        /// a reference to it until the native side has finished calling back.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVContext_Start (IntPtr avcontext, [MarshalAs(UnmanagedType.LPStr)]string sdkAppId, [MarshalAs(UnmanagedType.LPStr)]string identifier, QAVCallback callback);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVContext_Stop (IntPtr avcontext);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVContext_Destroy (IntPtr avcontext);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern bool QAVSDK_AVContext_IsRoomEntered (IntPtr avcontext);

        /// <summary>
        /// SizeParamIndex counts from zero, so index 3 is authBufferLen; for a 16-byte token,
        /// authBufferLen must be 16 so that the length the native side reads matches the array. The
        /// four trailing delegates follow the same lifetime rule as the Start callback, and each
        /// must stay referenced for as long as the native side may invoke it.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVContext_EnterRoom (IntPtr avcontext, int relationId, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] byte[] authBuffer, int authBufferLen, [MarshalAs(UnmanagedType.LPStr)]string role, int teamId, int audioMode, QAVEnterRoomComplete enterRoomComplete, QAVExitRoomComplete exitRoomComplete, QAVRoomDisconnect roomDisconnect, QAVEndpointsUpdateInfo endpointsUpdateInfo);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVContext_ExitRoom (IntPtr avcontext);

        /// <summary>
        /// The room handle is fetched from the context rather than stored here, so callers query it
        /// again when they need to reach the AVRoom functions.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr QAVSDK_AVContext_GetRoom (IntPtr avcontext);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr QAVSDK_AVRoom_GetQualityTips( IntPtr avroom );

        /// <summary>
        /// The string array is sent as an array of pointers, one null-terminated ANSI string per
        /// element, and count at index 1 tells the native side how many to read; for three
        /// identifiers, count is 3.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVRoom_UnrequestAudioList(IntPtr avroom, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] string[] identifierList);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVRoom_CancelAudioList (IntPtr avroom);

        /// <summary>
        /// The buffer layout is the same as in EnterRoom: authBuffer is at index 2 and its length
        /// at index 3. The callback must stay referenced until it has been invoked.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVRoom_ChangeRole (IntPtr avroom, [MarshalAs(UnmanagedType.LPStr)]string role, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] byte[] authBuffer, int authBufferLen, QAVCallback callback);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVRoom_ChangeTeamAudioMode(IntPtr avroom, int audioMode, QAVCallback callback);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVRoom_UpdateCoordinate(IntPtr avroom, int pos_z, int poz_y, int poz_z, int range, QAVAudioCallback callback);

        /// <summary>
        /// This returns the avaudioctrl handle that every QAVSDK_AVAudioCtrl function below takes,
        /// and it is obtained by passing in the context handle.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr QAVSDK_AVContext_GetAudioCtrl(IntPtr avcontext);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVContext_SetRecvMixStreamCount(IntPtr context, int nMixCount);

        /// <summary>
        /// EnableMic and EnableSpeaker each pair a four-byte bool with a delegate, so both the flag
        /// marshaling and the delegate lifetime rule described for Start apply to them.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_EnableMic (IntPtr avaudioctrl, bool enabled, QAVAudioCallback callback);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_GetMicState (IntPtr avaudioctrl);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_EnableSpeaker (IntPtr avaudioctrl, bool enabled, QAVAudioCallback callback);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_GetSpeakerState (IntPtr avaudioctrl);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_PauseAudio(IntPtr avaudioctrl);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_ResumeAudio(IntPtr avaudioctrl);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_GetMicLevel (IntPtr avaudioctrl);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_SetMicVolume (IntPtr avaudioctrl, int volume);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_GetMicVolume (IntPtr avaudioctrl);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_GetSpeakerLevel (IntPtr avaudioctrl);

        [DllImport(QAVNative.MyLibName, CallingConvention=CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_SetSpeakerVolume (IntPtr avaudioctrl, int volume);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_GetSpeakerVolume(IntPtr avaudioctrl);

        /// <summary>
        /// This delegate is passed in the same way as the completion callbacks, so it must stay
        /// referenced for as long as the native side may still call it.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_SetAudioRouteChangeCallback(IntPtr avaudioctrl, QAVAudioRouteChangeCallback callback );

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_GetVolumeByUin(IntPtr avaudioctrl, [MarshalAs(UnmanagedType.LPStr)]string identifier);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVRoom_RequestVideoList(IntPtr avroom, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] string[] identifierList);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVRoom_CancelVideoList(IntPtr avroom);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_EnableLoopBack(IntPtr avaudioctrl, bool enabled);

        /// <summary>
        /// filePath has no MarshalAs attribute, but DllImport's default Ansi charset still sends it
        /// as a null-terminated ANSI string. loopCount and duckerTimeMs are forwarded as plain
        /// ints, with no range check on this side.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_StartAccompany(IntPtr avaudioctrl,string filePath,bool loopBack,int loopCount,int duckerTimeMs, QAVAccompanyFileCompleteHandler callback);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_StopAccompany(IntPtr avaudioctrl, int duckerTimeMs);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool QAVSDK_AVAudioCtrl_IsAccompanyPlayEnd(IntPtr avaudioctrl);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_PauseAccompany(IntPtr avaudioctrl);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_ResumeAccompany(IntPtr avaudioctrl);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_EnableAccompanyPlay(IntPtr avaudioctrl, bool enable);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_EnableAccompanyLoopBack(IntPtr avaudioctrl, bool enable);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_SetAccompanyVolume(IntPtr avaudioctrl, int vol);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_GetAccompanyVolume(IntPtr avaudioctrl);

        /// <summary>
        /// Millisecond times use UInt32, so they range from 0 to 4294967295 ms, which is about 49.7
        /// days. A value above int.MaxValue turns negative when cast to int; for example,
        /// 3000000000 becomes -1294967296.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32  QAVSDK_AVAudioCtrl_GetAccompanyFileTotalTimeByMs(IntPtr avaudioctrl);

        /// <summary>
        /// The position is passed as an unsigned value, so a negative managed offset has to be
        /// clamped before the call; an unchecked cast of -1 becomes 4294967295.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_AVAudioCtrl_SetAccompanyFileCurrentPlayedTimeByMs(IntPtr avaudioctrl, UInt32 timeMs);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 QAVSDK_AVAudioCtrl_GetAccompanyFileCurrentPlayedTimeByMs(IntPtr avaudioctrl);

        /// <summary>
        /// This returns the avptt handle taken by every QAVSDK_PTT function below, and because it
        /// takes no argument, it does not depend on the AVContext handle.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr QAVSDK_PTT_GetInstance();

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_SetAppInfo(IntPtr avptt, [MarshalAs(UnmanagedType.LPStr)]string appid, [MarshalAs(UnmanagedType.LPStr)]string openid);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_ApplyAccessToken(IntPtr avptt, [MarshalAs(UnmanagedType.LPStr)]string accessToken);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_SetMaxMessageLength(IntPtr avptt, int msTime);

        /// <summary>
        /// fileDir is copied only for the duration of the call, and the completion delegate must
        /// stay referenced until it runs, as with the other callbacks.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_StartRecording(IntPtr avptt, [MarshalAs(UnmanagedType.LPStr)]string fileDir, QAVRecordFileCompleteCallback callback);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_GetRecordingLevel(IntPtr avptt);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_StopRecording(IntPtr avptt);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_CancelRecording(IntPtr avptt);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_UploadRecordedFile(IntPtr avptt, [MarshalAs(UnmanagedType.LPStr)]string filePath, QAVUploadFileCompleteCallback callback);

        /// <summary>
        /// The two strings are passed positionally, fileID and then filePath, and since both are
        /// string, swapping them still compiles and sends the wrong text.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_DownloadRecordedFile(IntPtr avptt, [MarshalAs(UnmanagedType.LPStr)]string fileID, [MarshalAs(UnmanagedType.LPStr)]string filePath, QAVDownloadFileCompleteCallback callback);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_StartPlayFile(IntPtr avptt, [MarshalAs(UnmanagedType.LPStr)]string filePath, QAVPlayFileCompleteCallback callback);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_GetPlayingLevel(IntPtr avptt);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_StopPlayFile(IntPtr avptt);

        /// <summary>
        /// The size and the duration are both returned as a single int, so the call has no separate
        /// status channel and whatever the native side returns is the whole result.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_GetFileSize(IntPtr avptt, [MarshalAs(UnmanagedType.LPStr)]string filePath);

        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_GetVoiceFileDuration(IntPtr avptt, [MarshalAs(UnmanagedType.LPStr)]string filePath);

        /// <summary>
        /// Each of the three strings is marshaled separately for the duration of the call, and the
        /// delegate follows the same lifetime rule as the other completion callbacks.
        /// </summary>
        [DllImport(QAVNative.MyLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int QAVSDK_PTT_SpeechToText(IntPtr avptt, [MarshalAs(UnmanagedType.LPStr)]string fileID, [MarshalAs(UnmanagedType.LPStr)]string language, [MarshalAs(UnmanagedType.LPStr)]string translateLanguage, QAVSpeechToTextCallback callback);
    }
}
