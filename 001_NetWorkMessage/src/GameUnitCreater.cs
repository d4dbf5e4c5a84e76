using System;
using UnityEngine;
using UnityCommon.DebugTools;

namespace UnityCommon
{
    /// <summary>
    /// Creates game units (panels, sounds, characters...): a new GameObject named after the unit's
    /// class, carrying that class; the unit loads its own resource when it starts.
    /// </summary>
    public static class GameUnitCreater
    {
        public static T CreateGameUnit<T>() where T : Component
        {
            return new GameObject(typeof(T).Name).AddComponent<T>();
        }

        /// <summary>
        /// By class name (as Type.FullName gives it); null when the game has no such component
        /// class.
        /// </summary>
        public static Component CreateGameUnit(string name)
        {
            Type type = string.IsNullOrEmpty(name) ? null : typeof(GameUnitCreater).Assembly.GetType(name);
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.ContainsGenericParameters)
            {
                DebugHelper.LogError(DebugTypeEnum.Framework, "no game unit named " + name);
                return null;
            }
            return new GameObject(type.Name).AddComponent(type);
        }
    }
}
