// Stands in for the voice SDK's engine on a machine with no audio device: setup calls succeed, and
// every call that needs the microphone, the speaker or a voice room fails with ErrNoDevice.
using System;

namespace ObroNor.GVoice
{
    public class QAVVoiceEngine : IQAVVoiceEngine
    {
        /// <summary>
        /// The result of a call that needs an audio device.
        /// </summary>
        public const int ErrNoDevice = -1;

#pragma warning disable 67
        /// <summary>
        /// No code raises these events in this stub, so handlers added to them never run; the SDK
        /// raises them when its asynchronous room, record and file calls complete.
        /// </summary>
        public override event JoinRoomCompleteHandler OnJoinRoomComplete;
        public override event QuitRoomCompleteHandler OnQuitRoomComplete;
        public override event MemberVoiceHandler OnMemberVoice;
        public override event AudioRouteChangeHandler OnAudioRouteChange;
        public override event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        public override event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        public override event PlayRecordFilCompleteHandler OnPlayRecordFileComplete;
        public override event AccompanyFileCompleteHandler OnAccompanyFileCompleteHandler;
        public override event SpeechToTextHandler OnSpeechToTextComplete;
        public override event RecordFileCompleteHandler OnRecordFileComplete;
#pragma warning restore 67

        /// <summary>
        /// The setup calls ignore their arguments, keep nothing and report success with 0.
        /// </summary>
        public override int SetAppInfo(string appID, string openID) { return 0; }
        public override void SetAppVersion(string appVersion) { }
        public override int SetMaxMessageLength(int msTime) { return 0; }
        public override int SetTestEnv(bool test) { return 0; }
        public override int Pause() { return 0; }
        public override int Resume() { return 0; }

        /// <summary>
        /// Room calls fail at once with ErrNoDevice and IsInRoom stays false, so no join ever
        /// completes.
        /// </summary>
        public override int JoinRoom(int roomID, string role, byte[] authBuffer) { return ErrNoDevice; }
        public override int QuitRoom() { return ErrNoDevice; }
        public override int ChangeRole(string role, byte[] authBuffer) { return ErrNoDevice; }
        public override bool IsInRoom() { return false; }
        public override int ApplyAccessToken(string accessToken) { return ErrNoDevice; }
        public override string GetQualityTips() { return string.Empty; }
        public override int ForbidMemberVoice(string member, bool bEnable) { return ErrNoDevice; }
        public override bool IsMemberVoiceForbidded(string member) { return false; }

        public override int OpenMic() { return ErrNoDevice; }
        public override int CloseMic() { return ErrNoDevice; }
        public override bool IsMicOpen() { return false; }
        public override int OpenSpeaker() { return ErrNoDevice; }
        public override int CloseSpeaker() { return ErrNoDevice; }
        public override bool IsSpeakerOpen() { return false; }
        public override int GetMicLevel() { return 0; }
        public override int SetMicVolume(int volume) { return ErrNoDevice; }
        public override int GetMicVolume() { return 0; }
        public override int GetSpeakerLevel() { return 0; }
        public override int SetSpeakerVolume(int volume) { return ErrNoDevice; }
        public override int GetSpeakerVolume() { return 0; }
        public override int EnableLoopBack(bool enable) { return ErrNoDevice; }

        public override int StartAccompany(string filePath, bool loopBack, int loopCount, int duckerTimeMs) { return ErrNoDevice; }
        public override int StopAccompany(int duckerTimeMs) { return ErrNoDevice; }
        public override bool IsAccompanyPlayEnd() { return true; }
        public override int PauseAccompany() { return ErrNoDevice; }
        public override int ResumeAccompany() { return ErrNoDevice; }
        public override int EnableAccompanyPlay(bool enable) { return ErrNoDevice; }
        public override int EnableAccompanyLoopBack(bool enable) { return ErrNoDevice; }
        public override int SetAccompanyVolume(int dbVol) { return ErrNoDevice; }
        public override int GetAccompanyVolume() { return 0; }
        public override UInt32 GetAccompanyFileTotalTimeByMs() { return 0; }
        public override UInt32 GetAccompanyFileCurrentPlayedTimeByMs() { return 0; }
        public override int SetAccompanyFileCurrentPlayedTimeByMs(UInt32 time) { return ErrNoDevice; }

        public override int StartRecording(string filePath) { return ErrNoDevice; }
        public override int GetRecordingLevel() { return 0; }
        public override int StopRecording() { return ErrNoDevice; }
        public override int CancelRecording() { return ErrNoDevice; }
        public override int UploadRecordedFile(string filePath) { return ErrNoDevice; }
        public override int DownloadRecordedFile(string fileID, string downloadFilePath) { return ErrNoDevice; }
        public override int PlayRecordedFile(string downloadFilePath) { return ErrNoDevice; }
        public override int GetPlayingLevel() { return 0; }
        public override int StopPlayFile() { return ErrNoDevice; }
        public override int SpeechToText(string fileID) { return ErrNoDevice; }
        public override int GetFileParam(string filePath, int[] param) { return ErrNoDevice; }
    }
}
