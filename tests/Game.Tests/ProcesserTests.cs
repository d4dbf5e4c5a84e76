/*
 * Checks that MessageDispatcher.processers holds exactly the processor types: each type
 * MessageTypeOf accepts must sit under its public constant ID, and no other entries may exist.
 */
using System;
using System.Linq;
using System.Reflection;
using Assets.Script.NetWorkHandler.ServerMessage;
using Xunit;

public class ProcesserTests
{
    [Fact]
    public void EachProcesserIsFoundByItsId()
    {
        Type[] processers = typeof(MessageDispatcher).Assembly.GetTypes().Where(t => MessageDispatcher.MessageTypeOf(t) != null).ToArray();
        Assert.NotEmpty(processers);
        foreach (Type t in processers)
        {
            int id = (int)t.GetField("ID", BindingFlags.Public | BindingFlags.Static).GetRawConstantValue();
            Assert.Same(t, MessageDispatcher.processers[id]);
        }
        Assert.Equal(processers.Length, MessageDispatcher.processers.Count);
    }
}
