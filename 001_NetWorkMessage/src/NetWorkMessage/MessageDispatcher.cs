using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Assets.Script.NetWorkHandler.ServerMessage
{
    /// <summary>
    /// Finds every processor class of the game (one deriving from ProcesserBase&lt;TMsg, TSelf&gt;)
    /// by its ID constant on first use, and hands each received message to the processor of its id.
    /// </summary>
    public static class MessageDispatcher
    {
        private static Dictionary<int, Type> s_processers;
        private static Dictionary<int, Action<byte[]>> s_handlers;

        /// <summary>
        /// Processor class by message id.
        /// </summary>
        public static Dictionary<int, Type> processers
        {
            get
            {
                if (s_processers == null)
                {
                    Scan();
                }
                return s_processers;
            }
        }

        /// <summary>
        /// The message class a processor class handles, or null for any other class.
        /// </summary>
        public static Type MessageTypeOf(Type processer)
        {
            for (Type t = processer.BaseType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(ProcesserBase<,>))
                {
                    return t.GetGenericArguments()[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the processor of the id on the body; an id with no processor is logged and dropped.
        /// </summary>
        public static void Dispatch(int id, byte[] body)
        {
            if (s_handlers == null)
            {
                Scan();
            }
            Action<byte[]> handler;
            if (!s_handlers.TryGetValue(id, out handler))
            {
                Debug.LogWarning("no processor for message " + id);
                return;
            }
            try
            {
                handler(body);
            }
            catch (Exception e)
            {
                Debug.LogError("message " + id + ": " + e);
            }
        }

        private static void Scan()
        {
            Dictionary<int, Type> processers = new Dictionary<int, Type>();
            Dictionary<int, Action<byte[]>> handlers = new Dictionary<int, Action<byte[]>>();
            foreach (Type t in typeof(MessageDispatcher).Assembly.GetTypes())
            {
                FieldInfo id = t.GetField("ID", BindingFlags.Public | BindingFlags.Static);
                if (t.IsAbstract || id == null || !id.IsLiteral || MessageTypeOf(t) == null)
                {
                    continue;
                }
                int key = (int)id.GetRawConstantValue();
                processers.Add(key, t);
                handlers.Add(key, (Action<byte[]>)Delegate.CreateDelegate(typeof(Action<byte[]>), Activator.CreateInstance(t), "Process"));
            }
            s_processers = processers;
            s_handlers = handlers;
        }
    }
}
