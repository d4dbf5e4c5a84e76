/*
 * Drives the game end to end through a scripted server: each test pushes server messages with
 * ServerHost.Push, acts through the UI or managers, and reads back the requests the client sent
 * with ServerHost.Request. Every test starts from EnterGame, which loads map 1001 with the main
 * character. The helpers Unit, Monster and HeadName wait on ServerHost.Until until a pushed unit
 * or its head exists before the test reads it. Server positions are hundredths of a world unit:
 * pos_x maps to world x and pos_y to world z, so 10000, 9000 becomes (100, 0, 90).
 */
using System.Collections.Generic;
using SingleInstance;
using UnityEngine;
using Xunit;

// Characters, scene units and combat, played through the game with the server stand-in.
public class CharactersTests
{
    /// <summary>
    /// The main character's id, matching player_id, casterid and effect targets of 7 in the pushed
    /// messages.
    /// </summary>
    const long Me = 7;

    // The game enters map 1001 with a level 10 warrior at (90, 90) holding two skills on the wheel
    // (the server sends the player's data with the entry, before the map has loaded).
    static MainCharacterController EnterGame()
    {
        ServerHost.Start();
        // The skills list fills wheel places 0 and 1; OnClickSkill1 and the SkillButton event with
        // 0 later cast skill 10011 from place 0.
        ServerHost.Push("gs2c_player_property", "{'player_id':7,'name':'hero','career':1,'level':10,'hp':1000,'hp_total':1000,'mp':500,'mp_total':500,'speed':350,"
            + "'skills':[{'skill_id':10011,'place':0},{'skill_id':10021,'place':1}]}");
        // 9000, 9000 in server units puts the character at world (90, 0, 90), the origin that
        // later positions and move requests are measured against.
        ServerHost.Push("gs2c_enter_game_ret", "{'map_data_id':1001,'x':9000,'y':9000}");
        ServerHost.Push("gs2c_change_map", "{'map_id':1001,'line_id':1}");
        // Waits for the mesh controller as well as the instance, so callers get a character whose
        // model has loaded.
        ServerHost.Until(() => MainCharacter.instance != null && MainCharacter.instance.m_control.m_meshController != null);
        return MainCharacter.instance.m_control;
    }

    /// <summary>
    /// Blocks until the unit is registered with CharacterManager and its m_bind is set, then
    /// returns it; callers rely on this to read heads and components without racing the load.
    /// </summary>
    static MessageCharacterController Unit(long id)
    {
        ServerHost.Until(() => Character(id) != null && Character(id).m_bind != null);
        return Character(id);
    }

    static MessageCharacterController Character(long id)
    {
        // The as cast yields null for characters that are not MessageCharacterController, which
        // Unit treats like a unit not yet loaded.
        return SingleInstance<CharacterManager>.instance.GetCharacter(id) as MessageCharacterController;
    }

    static string HeadName(CharacterBase unit)
    {
        HUDHead head = null;
        // The assignment inside the lambda keeps the found head, so it is read after the wait
        // without a second lookup.
        ServerHost.Until(() => (head = unit.GetComponentInChildren<HUDHead>()) != null);
        return head.transform.Find("Name").GetComponent<UILabel>().text;
    }

    /// <summary>
    /// Spawns monster template 30001 with 100 of 100 HP at the given server position and waits for
    /// it to load.
    /// </summary>
    static MessageCharacterController Monster(long id, int x, int y)
    {
        ServerHost.Push("gs2c_look_info_monster", "{'id':" + id + ",'monster_data_id':30001,'pos_x':" + x + ",'pos_y':" + y + ",'hp':100,'hp_total':100,'speed':200}");
        return Unit(id);
    }

    static long SentTime(string request)
    {
        // Pulls the digits after "time": out of a sent request, so a pushed gs2c_skill_effect can
        // echo the same time back as that cast's answer.
        return long.Parse(System.Text.RegularExpressions.Regex.Match(request, "\"time\":(\\d+)").Groups[1].Value);
    }

    [Fact]
    public void UnitsAppearWithTheirHeadsAndLeave()
    {
        EnterGame();
        // Unit 102 has career 4, used below to check which model an Assassin falls back to.
        ServerHost.Push("gs2c_look_info_player", "{'id':101,'name':'other','career':2,'level':5,'pos_x':10000,'pos_y':9000,'hp':300,'hp_total':600,'speed':300}");
        ServerHost.Push("gs2c_look_info_player", "{'id':102,'name':'assassin','career':4,'level':5,'pos_x':10000,'pos_y':9500,'hp':300,'hp_total':600,'speed':300}");
        ServerHost.Push("gs2c_look_info_npc", "{'id':301,'npc_data_id':10001,'pos_x':10000,'pos_y':10000}");
        // Monster 201 at server (9500, 9500) lands at world (95, 0, 95).
        MessageCharacterController monster = Monster(201, 9500, 9500);

        PlayerBase player = (PlayerBase)Unit(101);
        Assert.Equal("other", HeadName(player));
        Assert.Equal(300, player.m_info.m_HP);
        Assert.Equal("assassin", HeadName(Unit(102)));
        // Clothes taken off: the Assassin wears its career's own model again.
        ServerHost.Push("gs2c_sync_equip_event", "{'player_id':102,'part':1,'equip_data_id':0,'is_equip':0,'index':0}");
        Assert.Equal(CONST.CKINIT_MODEL, Unit(102).m_info.m_modelName);
        // pos_x 10000 and pos_y 9000 map to world (100, 0, 90).
        Assert.Equal(new Vector3(100, 0, 90), player.transform.position);
        Assert.Equal("怪物30001", HeadName(monster));
        Assert.Equal(10001, ((NPCBase)Unit(301)).m_def.m_id);
        Assert.Same(monster, SingleInstance<MonsterManager>.instance.Find(201));

        // One disappear list can remove players and monsters together; NPC 301 is left out of it.
        ServerHost.Push("gs2c_actor_disapearlist", "{'id_list':[101,201]}");
        Assert.Null(SingleInstance<CharacterManager>.instance.GetCharacter(101));
        Assert.Null(SingleInstance<MonsterManager>.instance.Find(201));
        // Unity's == reports a destroyed object as null, so this proves the monster's object was
        // destroyed, not only unregistered.
        Assert.True(monster == null);
        // The NPC is looked up by its data id 10001, not by its scene id 301.
        Assert.NotNull(SingleInstance<NpcManager>.instance.Find(10001));
    }

    [Fact]
    public void TheSelectedTargetsHeadShowsItsNameAndFollowsItsHp()
    {
        EnterGame();
        ServerHost.Push("gs2c_look_info_player", "{'id':101,'name':'other','career':2,'level':5,'pos_x':10000,'pos_y':9000,'hp':300,'hp_total':600,'speed':300}");
        // Clicking a unit selects it and fills the OtherHeadInfo panel with its name and HP.
        UICamera.Notify(Unit(101).gameObject, "OnClick", null);
        Assert.Equal("other", MainUITests.Label("OtherHeadInfo/Root/Name"));
        Assert.Equal("300/600", MainUITests.Label("OtherHeadInfo/Root/Hp"));
        // Property type 6 carries the HP value: 500 replaces 300 over the unchanged total of 600.
        ServerHost.Push("gs2c_player_single_property_sync", "{'player_id':101,'type':6,'value':500}");
        Assert.Equal("500/600", MainUITests.Label("OtherHeadInfo/Root/Hp"));

        // A hit on the selected monster shows the HP the server gave it.
        MessageCharacterController monster = Monster(201, 9200, 9000);
        UICamera.Notify(monster.gameObject, "OnClick", null);
        Object.FindObjectOfType<SkillButton>().OnClickSkill1(null);
        // The request is read before the effect is pushed, because the effect must carry this
        // request's time.
        string request = ServerHost.Request("c2gs_use_skill");
        ServerHost.Push("gs2c_player_single_property_sync", "{'player_id':201,'type':6,'value':60}");
        // The server's HP of 60 and the 40 damage both leave the monster at 60 of 100, which the
        // head shows.
        ServerHost.Push("gs2c_skill_effect", "{'casterid':7,'skillid':10011,'time':" + SentTime(request) + ",'effectList':[{'targetid':201,'effects':[{'effect_type':2,'data':40}]}]}");
        Assert.Equal("60/100", MainUITests.Label("OtherHeadInfo/Root/Hp"));
    }

    [Fact]
    public void ServerMovesStopsAndPlacesOthers()
    {
        EnterGame();
        MessageCharacterController monster = Monster(201, 9000, 9500);
        // pos_infos holds the path point; the monster runs from world z 95 toward z 115.
        ServerHost.Push("gs2c_monster_move_info", "{'id':201,'pos_x':9000,'pos_y':9500,'pos_z':0,'pos_infos':{'x':9000,'y':11500,'z':0}}");
        Assert.Equal("Run", monster.GetComponentInChildren<Animator>().currentState);
        // Frames run until the monster passes z 95; the next line checks it is still short of z
        // 115, so it moves over time rather than jumping.
        ServerHost.Until(() => monster.transform.position.z > 95);
        Assert.True(monster.transform.position.z > 95 && monster.transform.position.z < 115);

        // Stopping snaps the monster to the stop position, (9000, 10000) becoming world (90, 0,
        // 100), and puts it back to Idle.
        ServerHost.Push("gs2c_monster_stop_move", "{'id':201,'pos_x':9000,'pos_y':10000,'pos_z':0}");
        Assert.Equal(new Vector3(90, 0, 100), monster.transform.position);
        Assert.Equal("Idle", monster.GetComponentInChildren<Animator>().currentState);

        // A position sync addressed with player_id 201 still places the monster, (5000, 6000)
        // becoming (50, 0, 60).
        ServerHost.Push("gs2c_player_sync_pos", "{'player_id':201,'pos_x':5000,'pos_y':6000,'pos_z':0}");
        Assert.Equal(new Vector3(50, 0, 60), monster.transform.position);
    }

    [Fact]
    public void JoystickWalksTheMainCharacterAndReportsTheWalk()
    {
        MainCharacterController me = EnterGame();
        GameObject joystick = Object.FindObjectOfType<ControlKey>().gameObject;
        // A current touch is set before the press so the joystick has a touch to read at (200,
        // 200).
        UICamera.currentTouch = new UICamera.MouseOrTouch { pos = new Vector2(200, 200) };
        UICamera.Notify(joystick, "OnPress", true);
        // A drag of (100, 0) points along +x only.
        UICamera.Notify(joystick, "OnDrag", new Vector2(100, 0));
        // The move request reports where the walk starts, still the entry position 9000, 9000.
        Assert.Contains("\"pos_x\":9000,\"pos_y\":9000", ServerHost.Request("c2gs_player_move"));
        ServerHost.Frames(20);
        // After 20 frames x has grown past 90.5 while z stays at 90 to one decimal place, the walk
        // following the drag's direction.
        Assert.True(me.transform.position.x > 90.5f);
        Assert.Equal(90, me.transform.position.z, 1);

        // Releasing the joystick sends the stop request and returns the character to IDLE_STATE.
        UICamera.Notify(joystick, "OnPress", false);
        Assert.NotNull(ServerHost.Request("c2gs_player_stop_move"));
        Assert.True(me.m_fsmMachine.GetState().KindOf(CharacterStateType.IDLE_STATE));
    }

    [Fact]
    public void AutoRouteWalksToTheTargetAndStops()
    {
        MainCharacterController me = EnterGame();
        RoleAutoAction.AutoRealize auto = SingleInstance<RoleAutoAction.AutoRealize>.instance;
        // The target is on the current map 1001, ten units along z from the start at (90, 0, 90).
        auto.BeginFindWay(new AutoTarget(1001, new Vector3(90, 0, 100)));
        Assert.True(auto.AutoMoveState);
        // AutoMoveState turns false once the route ends; the character must then be within 1.5
        // units of the target, and both a move and a stop were sent.
        ServerHost.Until(() => !auto.AutoMoveState);
        Assert.True(Vector3.Distance(me.transform.position, new Vector3(90, 0, 100)) <= 1.5f);
        Assert.NotNull(ServerHost.Request("c2gs_player_move"));
        Assert.NotNull(ServerHost.Request("c2gs_player_stop_move"));
    }

    [Fact]
    public void TeleportAndPortalChangeTheMap()
    {
        EnterGame();
        // On the first map its window is opened and closed, and a monster is chosen.
        MainUITests.Click("Map/WorldMap");
        MainUITests.WaitFor(() => MainUITests.Find("MapTexture/Npcs/N8") != null);
        MainUITests.Click("UIMap(Clone)/Map/Close");
        // A monster is selected on the old map so the map change can be shown to clear the
        // selection.
        UICamera.Notify(Monster(201, 9200, 9000).gameObject, "OnClick", null);
        Assert.NotNull(MainUITests.Find("OtherHeadInfo/Root"));
        // Teleporting to server (17900, 10000) places the character at world (179, 0, 100); the
        // client then asks for transport 1 on its own.
        ServerHost.Push("gs2c_teleport", "{'id':7,'pos_x':17900,'pos_y':10000,'pos_z':0}");
        Assert.Equal(new Vector3(179, 0, 100), MainCharacter.instance.m_control.transform.position);
        Assert.Equal("{\"transport_id\":1}", ServerHost.Request("c2gs_pre_changemap_at_transport"));

        // The server accepts the transport and names map 1002 at (5000, 4000), which becomes world
        // (50, 0, 40) once the change ends.
        ServerHost.Push("gs2c_pre_changemap_at_transport", "{'ret':1,'map_data_id':1002,'x':5000,'y':4000,'z':0}");
        ServerHost.Push("gs2c_change_map", "{'map_id':1002,'line_id':1}");
        // The change is done only when map 1002 is set and m_isChangingMap is false again.
        ServerHost.Until(() => MainCharacter.instance != null && SingleInstance<GameGlobalData>.instance.mapData.m_mapID == 1002 && !SingleInstance<GameGlobalData>.instance.mapData.m_isChangingMap);
        Assert.Equal(CommonEnum.Map_Type.World_Map, SceneHelper.s_currentMapType);
        Assert.Equal(new Vector3(50, 0, 40), MainCharacter.instance.m_control.transform.position);
        // The old map's target goes with it; the map window shows the new map, which has no NPCs.
        Assert.Null(MainUITests.Find("OtherHeadInfo/Root"));
        MainUITests.Click("Map/WorldMap");
        Assert.Equal(Helpers.Language(9001002), MainUITests.Label("Map/Current/Name"));
        // Map 1002 has no NPCs, so the first marker N0 is absent.
        Assert.Null(MainUITests.Find("MapTexture/Npcs/N0"));
        MainUITests.Click("UIMap(Clone)/Map/Close");

        // A line change keeps the role where the portal put it.
        MainUITests.Click("Map/Lines");
        ServerHost.Push("gs2c_get_lines", "{'lines':2,'line_infos':[{'line_id':1,'state':0},{'line_id':2,'state':0}]}");
        MainUITests.Click("Lines/Grid/2");
        Assert.Equal("{\"line_id\":2}", ServerHost.Request("c2gs_change_line"));
        // A line change arrives as a change_map to the same map; the role keeps the portal's (50,
        // 0, 40) rather than returning to the entry position.
        ServerHost.Push("gs2c_change_map", "{'map_id':1002,'line_id':2}");
        ServerHost.Until(() => MainCharacter.instance != null && !SingleInstance<GameGlobalData>.instance.mapData.m_isChangingMap);
        Assert.Equal(new Vector3(50, 0, 40), MainCharacter.instance.m_control.transform.position);
    }

    [Fact]
    public void SkillButtonCastsShowsTheCooldownAndTheDamage()
    {
        MainCharacterController me = EnterGame();
        MessageCharacterController monster = Monster(201, 9200, 9000);
        UICamera.Notify(monster.gameObject, "OnClick", null);
        // Clicking the monster makes it the selected character that skills aim at.
        Assert.Same(monster, SingleInstance<GameGlobalData>.instance.m_seleteChatacter);

        Object.FindObjectOfType<SkillButton>().OnClickSkill1(null);
        string request = ServerHost.Request("c2gs_use_skill");
        // The request names skill 10011 from place 0 and the selected monster 201 as target.
        Assert.Contains("\"skill_id\":10011,\"target_id\":201", request);
        // The slot's cooldown is readable right after the cast, and the character enters
        // SKILL_STATE.
        Assert.True(SingleInstance<MainCharacterSkills>.instance.GetSlotSkill(0).GetCD() >= 0f);
        Assert.True(me.m_fsmMachine.GetState().KindOf(CharacterStateType.SKILL_STATE));

        // An effect of type 2 with data 40 on monster 201, timed as the sent request, shows as
        // floating text "-40" on the monster.
        ServerHost.Push("gs2c_skill_effect", "{'casterid':7,'skillid':10011,'time':" + SentTime(request) + ",'effectList':[{'targetid':201,'effects':[{'effect_type':2,'data':40}]}]}");
        HUDText hurt = monster.GetComponentInChildren<HUDText>();
        Assert.Contains(hurt.entries, e => (string)e.text == "-40");
    }

    [Fact]
    public void BuffsAttachAndRemove()
    {
        EnterGame();
        // The buff's duration of 5000 is read back as a remaining time between 4 and 5, and its
        // sprite name is built from its id.
        ServerHost.Push("gs2c_buffer_attach", "{'buff_id':1001,'duration':5000,'total_time':10000}");
        Buff buff = SingleInstance<MainCharacterBuffs>.instance.GetBuff(1001);
        Assert.Equal("buff_1001", buff.GetSpriteName());
        Assert.InRange(buff.GetTime(), 4f, 5f);
        ServerHost.Push("gs2c_buffer_remove", "{'buff_id':1001}");
        Assert.False(SingleInstance<MainCharacterBuffs>.instance.HaveBuff(1001));
    }

    [Fact]
    public void DeathOffersReviveAndTheServerRevives()
    {
        MainCharacterController me = EnterGame();
        // An effect of type 5 on the main character kills it: DEAD_STATE forbids moving, and the
        // common hint opens.
        ServerHost.Push("gs2c_role_effect", "{'effectList':[{'targetid':7,'effects':[{'effect_type':5,'data':0}]}]}");
        Assert.True(me.m_fsmMachine.GetState().KindOf(CharacterStateType.DEAD_STATE));
        Assert.False(me.m_fsmMachine.GetState().IsCanMove());
        UICommonHint hint = ServerHost.UI.GetUI<UICommonHint>();
        Assert.True(hint.gameObject.activeInHierarchy);

        // Clicking the hint's Center button asks the server for a revive of type 4.
        UICamera.Notify(ServerHost.View(hint, "UICommonHint(Clone)/Center"), "OnClick", null);
        Assert.Equal("{\"recover_type\":4}", ServerHost.Request("c2gs_recover_life"));
        // ret_code 0 accepts the revive: the character returns to IDLE_STATE with HP back at 1000.
        ServerHost.Push("gs2c_recover_life", "{'ret_code':0}");
        Assert.True(me.m_fsmMachine.GetState().KindOf(CharacterStateType.IDLE_STATE));
        Assert.Equal(1000, me.m_info.m_HP);
    }

    [Fact]
    public void AnUnansweredDeathRevivesByItselfAndARefusedReviveGoesBackToTheCity()
    {
        MainCharacterController me = EnterGame();
        // The BackCity button must exist before death, since the refused revive below clicks it.
        MainUITests.WaitFor(() => MainUITests.Find("RightButtons/BackCity") != null);
        ServerHost.Push("gs2c_role_effect", "{'effectList':[{'targetid':7,'effects':[{'effect_type':5,'data':0}]}]}");
        UICommonHint hint = ServerHost.UI.GetUI<UICommonHint>();
        Assert.True(ServerHost.View(hint, "UICommonHint(Clone)/Tips").activeSelf);
        Assert.Equal("30秒后自动复活", MainUITests.Label("UICommonHint(Clone)/Tips"));
        // Thirty seconds on the server's clock: the revive is asked by itself.
        ServerHost.Push("gs2c_heart_beat", "{'servertime':" + (Helpers.serverTime + 30) + "}");
        Assert.Equal("{\"recover_type\":4}", ServerHost.Request("c2gs_recover_life"));

        // Refused, the player goes back to the city: its bar runs first, then the revive is asked.
        ServerHost.Push("gs2c_recover_life", "{'ret_code':1}");
        MainUITests.Click("UICommonHint(Clone)/Center");
        MainUITests.Click("RightButtons/BackCity");
        MainUITests.WaitFor(() => MainUITests.Find("UICommonProgress(Clone)/Title") != null);
        Assert.Equal(Helpers.Language(70604), MainUITests.Label("UICommonProgress(Clone)/Title"));
        // While the progress bar is up no revive is sent; the request comes only after the bar has
        // run, and ret_code 0 then returns the character to idle.
        Assert.False(ServerHost.Sent("c2gs_recover_life"));
        Assert.Equal("{\"recover_type\":4}", ServerHost.Request("c2gs_recover_life"));
        ServerHost.Push("gs2c_recover_life", "{'ret_code':0}");
        Assert.True(me.m_fsmMachine.GetState().KindOf(CharacterStateType.IDLE_STATE));
    }

    [Fact]
    public void AutoFightFindsAMonsterAndCasts()
    {
        EnterGame();
        MessageCharacterController monster = Monster(201, 9300, 9000);
        // Auto fight picks the nearby monster, selects it and casts at it without any click.
        SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(true, 15f);
        Assert.Contains("\"target_id\":201", ServerHost.Request("c2gs_use_skill"));
        Assert.Same(monster, SingleInstance<GameGlobalData>.instance.m_seleteChatacter);
        // Auto fight is switched off again so it does not keep casting after the test.
        SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(false, 15f);
    }

    [Fact]
    public void BelowTheHpLineTheBagsPotionIsDrunk()
    {
        EnterGame();
        // The bag holds five of item 20000001 at index 3.
        ServerHost.Push("gs2c_bag_items", "{'type':1,'items':[{'id':1,'item_id':20000001,'count':5,'index':3}]}");
        // Setting HP to 300 of 1000 drops it below the line, so the potion at bag index 3 is used
        // and recorded as the drink item.
        ServerHost.Push("gs2c_player_single_property", "{'type':6,'value':300}");
        Assert.Contains("\"index\":3", ServerHost.Request("c2gs_use_item"));
        Assert.Equal(20000001, SingleInstance<GameGlobalData>.instance.settingData.DrinkHpId);
    }

    [Fact]
    public void SkillPanelListsTheCareersSkillsLearnedOrNot()
    {
        EnterGame();
        // Opened as its callers do: the tab is set before the view has loaded.
        UISkill panel = ServerHost.UI.OpenUI<UISkill>(PanelShowStyle.CenterScaleBigNomal);
        // SetType is called before the view has loaded; the frames after it let the view load and
        // apply the chosen tab.
        panel.SetType(SkillType.Actively);
        ServerHost.Frames(5);
        Assert.Equal("1button_mingcheng1", ServerHost.View(panel, "UISkill(Clone)/ActivelyBtn").GetComponent<UISprite>().spriteName);
        Assert.Equal("LV.1", ServerHost.Text(panel, "UISkill(Clone)/List/Grid/0/Level"));
        Assert.Equal("skill_1001", ServerHost.View(panel, "UISkill(Clone)/List/Grid/0/Icon").GetComponent<UISprite>().spriteName);
        // The first active skill is learned, so its lock is hidden; the first passive skill below
        // still shows its lock.
        Assert.False(ServerHost.View(panel, "UISkill(Clone)/List/Grid/0/Lock").activeSelf);
        panel.SetType(SkillType.Passivity);
        ServerHost.Frames(2);
        Assert.Equal("skill_1003", ServerHost.View(panel, "UISkill(Clone)/List/Grid/0/Icon").GetComponent<UISprite>().spriteName);
        Assert.True(ServerHost.View(panel, "UISkill(Clone)/List/Grid/0/Lock").activeSelf);
    }

    // Rules the jobs rest on.

    [Fact]
    public void ASkillOnCooldownIsNotUsedAgain()
    {
        EnterGame();
        // The first event casts from place 0; the second comes while that skill is on cooldown and
        // sends nothing.
        UIEventManager.instance.OnEvent<int>(UIEventEnum.SkillButton, 0);
        Assert.NotNull(ServerHost.Request("c2gs_use_skill"));
        UIEventManager.instance.OnEvent<int>(UIEventEnum.SkillButton, 0);
        Assert.False(ServerHost.Sent("c2gs_use_skill"));
    }

    [Fact]
    public void OtherCastsShowTheirEffectsOnlyOnceShown()
    {
        EnterGame();
        MessageCharacterController monster = Monster(201, 9300, 9000);
        SkillUseCheckManager check = SingleInstance<SkillUseCheckManager>.instance;
        List<ProtoNetWorkMessage.skill_effect> effects = new List<ProtoNetWorkMessage.skill_effect>();
        // The hit targets the main character, so its damage text appears on the main character's
        // HUDText.
        ProtoNetWorkMessage.skill_effect hit = new ProtoNetWorkMessage.skill_effect { targetid = Me };
        hit.effects.Add(new ProtoNetWorkMessage.role_effect_info { effect_type = 2, data = 30 });
        effects.Add(hit);
        HUDText hurt = MainCharacter.instance.m_control.GetComponentInChildren<HUDText>();

        // Use, Effect and Show share the caster 201, skill 10011 and cast number 5; the effect is
        // held after Effect and only displayed on Show.
        check.Use(201, 10011, 5);
        check.Effect(201, 10011, 5, effects);
        Assert.DoesNotContain(hurt.entries, e => (string)e.text == "-30");
        check.Show(201, 10011, 5);
        Assert.Contains(hurt.entries, e => (string)e.text == "-30");

        // Of two casts in flight, the first one shown leaves the second waiting for its own.
        List<ProtoNetWorkMessage.skill_effect> second = new List<ProtoNetWorkMessage.skill_effect>();
        ProtoNetWorkMessage.skill_effect hit2 = new ProtoNetWorkMessage.skill_effect { targetid = Me };
        hit2.effects.Add(new ProtoNetWorkMessage.role_effect_info { effect_type = 2, data = 40 });
        second.Add(hit2);
        // Casts 6 and 7 are both in flight; showing 6 shows only its own effect, and 7's "-40"
        // appears only after its own Effect and Show.
        check.Use(201, 10011, 6);
        check.Use(201, 10011, 7);
        check.Effect(201, 10011, 6, effects);
        check.Show(201, 10011, 6);
        check.Effect(201, 10011, 7, second);
        check.Show(201, 10011, 7);
        Assert.Contains(hurt.entries, e => (string)e.text == "-40");
    }

    [Fact]
    public void AStateEffectStartsAndEndsOnlyOnChange()
    {
        MainCharacterController me = EnterGame();
        // Switching to the shield state twice starts its particle once, since the second switch is
        // no change.
        me.SwitchState(GameDefaultSet.SHIELD_STATE);
        me.SwitchState(GameDefaultSet.SHIELD_STATE);
        Assert.Single(me.GetComponentsInChildren<ParticleSystemBase>());
        // Switching to state 0 ends the effect; one frame is run before the particle is checked as
        // gone.
        me.SwitchState(0);
        ServerHost.Frames(1);
        Assert.Empty(me.GetComponentsInChildren<ParticleSystemBase>());
    }

    [Fact]
    public void EachLevelChangeSetsTheAnimationSpeedFromTheAttackSpeed()
    {
        MainCharacterController me = EnterGame();
        // Attack speed is set before the level changes so each change recomputes the animation
        // speed from 200.
        me.m_info.m_attackSpeed = 200;
        // Property type 1 sets the level; two changes, to 11 then 12, end with the speed for level
        // 12.
        ServerHost.Push("gs2c_player_single_property", "{'type':1,'value':11}");
        ServerHost.Push("gs2c_player_single_property", "{'type':1,'value':12}");
        // At level 12, 200 / ((200 + 144) * 3 + 1000) slows the attack to 1 / 1.0984: the animation runs at 1.0984, however many changes came.
        Assert.Equal(1.0984f, me.m_info.m_animationSpeed, 4);
    }

    [Fact]
    public void AReachedDropIsAskedForOnce()
    {
        EnterGame();
        // The drop at server (9050, 9000) lies half a unit from the character at world (90.5, 0,
        // 90), close enough to be reached at once.
        ServerHost.Push("gs2c_look_info_item", "{'id':401,'x':9050,'y':9000,'item_data_id':20000001,'owner_id':0}");
        Assert.Equal("{\"id\":401}", ServerHost.Request("c2gs_pick_item"));
        // One pick request is sent and no second one follows while the drop stays in reach.
        Assert.False(ServerHost.Sent("c2gs_pick_item"));
    }

    [Fact]
    public void SkillWindowHighlightsTheActiveTabAndItsCloseButtonBringsBackTheBottomMenu()
    {
        EnterGame();
        UISkill panel = ServerHost.UI.OpenUI<UISkill>(PanelShowStyle.CenterScaleBigNomal);
        ServerHost.Frames(5);
        // Clicking the passive tab changes the active tab's sprite, and clicking the active tab
        // changes it back.
        UICamera.Notify(ServerHost.View(panel, "UISkill(Clone)/PassivityBtn"), "OnClick", null);
        Assert.Equal("1button_mingcheng2", ServerHost.View(panel, "UISkill(Clone)/ActivelyBtn").GetComponent<UISprite>().spriteName);
        UICamera.Notify(ServerHost.View(panel, "UISkill(Clone)/ActivelyBtn"), "OnClick", null);
        Assert.Equal("1button_mingcheng1", ServerHost.View(panel, "UISkill(Clone)/ActivelyBtn").GetComponent<UISprite>().spriteName);
        UICamera.Notify(ServerHost.View(panel, "UISkill(Clone)/CloseBtn"), "OnClick", null);
        // Thirty frames let the close finish before the panel is checked as hidden and the bottom
        // menu's Skill button as present again.
        ServerHost.Frames(30);
        Assert.False(panel.gameObject.activeSelf);
        Assert.NotNull(UITree.Find("BottomBtn/Butns/Skill"));
    }
}
