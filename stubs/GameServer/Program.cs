// Stand-in for the game's login and game servers: listens on the settings file's ports and takes `send` lines from the console.
using System;
using System.IO;
using System.Text.Json.Nodes;

public static class Program
{
    public static int Main(string[] args)
    {
        JsonNode settings = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Settings.json")));
        StandInServer server = new StandInServer(Console.Out);
        server.Start((string)settings["loginHost"], (int)settings["loginPort"], (string)settings["gameHost"], (int)settings["gamePort"]);
        Console.WriteLine("login server on " + settings["loginHost"] + ":" + server.loginPort + ", game server on " + settings["gameHost"] + ":" + server.gamePort);
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string[] parts = line.Trim().Split(' ', 3);
            if (parts.Length >= 2 && parts[0] == "send")
            {
                Console.WriteLine(server.Push(parts[1], parts.Length > 2 ? parts[2] : "{}"));
            }
            else if (parts[0].Length > 0)
            {
                Console.WriteLine("usage: send gs2c_x {json} | quit");
            }
        }
        server.Stop();
        return 0;
    }
}
