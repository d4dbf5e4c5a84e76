/*
 * Abstract room API. It has a role-change callback event, a quality tips string, audio and video
 * list requests by identifier, a team audio mode setting and a position update with a range. The
 * constructor is protected, so only subclasses can create one. Every method except GetQualityTips
 * returns an int.
 */
namespace ObroNor
{
    /// <summary>
    /// ITMGRoom API
    /// </summary>
    public abstract class ITMGRoom
    {
        public abstract event QAVCallback OnChangeRoleCallback;

        public abstract string GetQualityTips();

        public abstract int UnrequestAudioList(string[] identifierList);

        public abstract int ChangeRole(string role, byte[] authBuffer);

        public abstract int RequestVideoList(string[] identifierList);

        public abstract int CancelVideoList(string[] identifierList);

        public abstract int ChangeTeamAudioMode(int audioMode);

        /// <param name="pos_x">[IN] x</param>
        /// <param name="poz_y">[IN] y</param>
        /// <param name="poz_z">[IN] z</param>
        /// <param name="range">[IN] range</param>
        public abstract int UpdateCoordinate(int pos_x, int poz_y, int poz_z, int range);

        protected ITMGRoom()
        {
        }
    }
}
