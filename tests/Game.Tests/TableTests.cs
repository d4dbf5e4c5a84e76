/*
 * Checks that table lookups and map XML sections return the values in their data files, and that
 * absent ids give null. It also scans the game's source for text ids read with numeric literals
 * and fails on any id that has no text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TableTests
{
    [Fact]
    public void TableRowsComeFromTheirFile()
    {
        ItemDef shoes = ItemDefManager.instance.GetDataByID(40000004);
        Assert.Equal("item_40000004", shoes.m_bagicon);
        Assert.Equal(2, shoes.m_quality);
        // A second lookup of the same id gives back the same object.
        Assert.Same(shoes, SingleInstance.ItemDefManager.instance.GetDataByID(40000004));

        GlobalVariableDef global = GlobalVariableDefManager.instance.GetDataByID(1);
        Assert.Equal("3,30", global.m_flyshoe);
        Assert.Equal(20, global.m_openGridGold[1]);
        Assert.Equal(string.Empty, ItemDefManager.instance.GetDataByID(80000001).m_description);
        // This table is keyed by long.
        Assert.Equal(100105012, Equip_starDefManager.instance.GetDataByID(100105011L).m_next_id);
    }

    [Fact]
    public void AbsentIdGivesNull()
    {
        Assert.Null(ItemDefManager.instance.GetDataByID(12345));
        Assert.Null(MapDefManager.instance.GetDataByID(0));
    }

    [Fact]
    public void MapConfigSectionsComeFromTheMapFile()
    {
        XmlConfigMap map = new XmlConfigMap();
        map.LoadFile("Xml/1001");
        PortalInfo portal = map.Get<PortalXmlConfig>().m_data[1];
        Assert.Equal(new Vector3(180, 0, 100), portal.position);
        Assert.Equal(1002, TransdoorsDefManager.instance.GetDataByID(portal.id).m_desMapId);
        Assert.Equal(30001, map.Get<MonsterXmlConfig>().Data[0].id);
        Assert.True(map.Get<NpcXmlConfig>().Data.ContainsKey(10001));
        Assert.True(map.Get<SafeAreaXmlConfig>().data[0].m_rect.Contains(new Vector3(100, 100, 0)));

        // Loading a second file on the same object replaces its sections: map 2001 has no portals
        // and its own monster.
        map.LoadFile("Xml/2001");
        Assert.Empty(map.Get<PortalXmlConfig>().m_data);
        Assert.Equal(30002, map.Get<MonsterXmlConfig>().Data[0].id);
    }

    [Fact]
    public void EveryTextIdTheCodeReadsHasItsText()
    {
        // The search climbs from the build output until it reaches the directory that holds
        // Game.sln.
        string root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Game.sln")))
            root = Path.GetDirectoryName(root);
        List<string> missing = new List<string>();
        foreach (string file in Directory.GetFiles(Path.Combine(root, "001_NetWorkMessage", "src"), "*.cs", SearchOption.AllDirectories))
            foreach (Match m in Regex.Matches(File.ReadAllText(file), @"(GetValueById|GetLanguageString|Language)\s*\(\s*(\d+)\s*\)"))
                if (LanguageManager.instance.GetValueById(int.Parse(m.Groups[2].Value)) == m.Groups[2].Value)
                    missing.Add(Path.GetFileName(file) + ": " + m.Groups[2].Value);
        Assert.Empty(missing);
    }
}
