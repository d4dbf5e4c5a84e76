using System;
using System.Collections.Generic;
using UnityEngine;

namespace Server
{
    /// <summary>
    /// Pumps the server connections once a frame on the main thread.
    /// </summary>
    public class ServerUpdater : MonoBehaviour
    {
        private static ServerUpdater s_instance;
        private static List<Action> s_updates = new List<Action>();

        /// <summary>
        /// Adds a connection's update (once) and makes sure the pump exists.
        /// </summary>
        public static void Ensure(Action update)
        {
            if (!s_updates.Contains(update))
            {
                s_updates.Add(update);
            }
            if (s_instance == null)
            {
                GameObject go = new GameObject("ServerUpdater");
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<ServerUpdater>();
            }
        }

        void Update()
        {
            for (int i = 0; i < s_updates.Count; i++)
            {
                s_updates[i]();
            }
        }
    }
}
