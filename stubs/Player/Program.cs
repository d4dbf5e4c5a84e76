// Stand-in for the Unity player: loads the start scene (the UI root and WinMain), runs ~30 frames a second
// and takes commands on standard input: ui, click PATH, type PATH TEXT, frames N, quit.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text;
using System.Threading;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Frames run on a fixed 33 ms step in this stub, while Unity's player paces its frames by
    /// vsync or Application.targetFrameRate.
    /// </summary>
    const int FrameMs = 33;

    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        var commands = new BlockingCollection<string>();
        var reader = new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
                commands.Add(line);
            commands.CompleteAdding();
        }) { IsBackground = true };
        reader.Start();

        StartScene.Load();
        int wait = 0;
        Stopwatch clock = Stopwatch.StartNew();
        long next = 0;
        while (!EngineHost.QuitRequested)
        {
            if (wait == 0 && commands.TryTake(out string command))
            {
                string[] parts = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                if (parts[0] == "quit")
                    break;
                wait = Run(parts);
                Console.Out.Flush();
                continue;
            }
            if (wait == 0 && commands.IsCompleted)
                break;

            long sleep = next - clock.ElapsedMilliseconds;
            if (sleep > 0)
                Thread.Sleep((int)sleep);
            next = clock.ElapsedMilliseconds + FrameMs;
            EngineHost.Frame();
            if (wait > 0)
                wait--;
        }
        EngineHost.Quit();
        Console.Out.Flush();
        return 0;
    }

    /// <summary>Runs one command; returns the frames to run before the next one.</summary>
    static int Run(string[] parts)
    {
        switch (parts[0])
        {
            case "ui":
                Console.Write(UITree.Print());
                return 0;
            case "frames":
                int n;
                if (parts.Length > 1 && int.TryParse(parts[1], out n) && n >= 0)
                    return n;
                Console.WriteLine("usage: frames N");
                return 0;
            case "click":
            case "type":
                if (parts.Length < 2)
                {
                    Console.WriteLine("usage: click PATH | type PATH TEXT");
                    return 0;
                }
                GameObject go = UITree.Find(parts[1]);
                if (go == null)
                {
                    Console.WriteLine("no active object " + parts[1]);
                    return 0;
                }
                if (parts[0] == "click")
                {
                    // A click sends only OnClick, straight to the object found by path, whereas
                    // NGUI's UICamera on a real tap raycasts for the object and sends OnPress
                    // true, then OnPress false, then OnClick.
                    UICamera.Notify(go, "OnClick", null);
                    Console.WriteLine("clicked " + UITree.PathOf(go));
                }
                else
                {
                    UIInput input = go.GetComponent<UIInput>();
                    UISlider slider = go.GetComponent<UISlider>();
                    float v;
                    if (input == null && slider != null && parts.Length > 2 && float.TryParse(parts[2], out v))
                    {
                        // A slider is dragged to the value given (0..1).
                        slider.value = v;
                        Console.WriteLine("typed " + UITree.PathOf(go));
                        return 1;
                    }
                    if (input == null)
                    {
                        Console.WriteLine("no UIInput on " + UITree.PathOf(go));
                        return 0;
                    }
                    input.value = parts.Length > 2 ? parts[2] : string.Empty;
                    input.Submit();
                    Console.WriteLine("typed " + UITree.PathOf(go));
                }
                return 1;
            case "press":
            case "release":
            case "drag":
                {
                    GameObject target = parts.Length > 1 ? UITree.Find(parts[1]) : null;
                    float dx = 0, dy = 0;
                    string[] delta = parts.Length > 2 ? parts[2].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new string[0];
                    if (target == null || (parts[0] == "drag" && (delta.Length < 2 || !float.TryParse(delta[0], out dx) || !float.TryParse(delta[1], out dy))))
                    {
                        Console.WriteLine("usage: press PATH | drag PATH DX DY | release PATH (an active object)");
                        return 0;
                    }
                    // A touch held on the object, as NGUI reports a finger: press, moves, release.
                    if (UICamera.currentTouch == null)
                        UICamera.currentTouch = new UICamera.MouseOrTouch { pos = new Vector2(Screen.width / 2, Screen.height / 2) };
                    if (parts[0] == "drag")
                    {
                        UICamera.currentTouch.delta = new Vector2(dx, dy);
                        UICamera.currentTouch.pos += UICamera.currentTouch.delta;
                        UICamera.Notify(target, "OnDrag", UICamera.currentTouch.delta);
                    }
                    else
                        UICamera.Notify(target, "OnPress", parts[0] == "press");
                    Console.WriteLine(parts[0] + (parts[0] == "drag" ? "ged " : (parts[0] == "press" ? "ed " : "d ")) + UITree.PathOf(target));
                    return 1;
                }
            default:
                Console.WriteLine("commands: ui | click PATH | type PATH TEXT | press PATH | drag PATH DX DY | release PATH | frames N | quit");
                return 0;
        }
    }
}
