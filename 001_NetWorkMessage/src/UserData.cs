/*
 * Holds a user id and sign value behind plain get/set properties, with no checks or events.
 */
using SingleInstance;

    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserData
    {
        public UserData()
        {
        }

        private long m_userId;
        /// <summary>
        /// Starts empty, so reading before assignment gives no null.
        /// </summary>
        private string m_sign = string.Empty;

        public string sign
        {
            get { return m_sign; }
            set { m_sign = value; }
        }

        public long userId
        {
            get { return m_userId; }
            set { m_userId = value; }
        }

    }
