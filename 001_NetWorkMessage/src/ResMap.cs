/*
 * Builds retrieval data for one definition id and a number of missed times. It looks up the
 * RetrieveDef, works out the days, parses the common and perfect cost strings, and picks the award
 * tier that matches the player's level. Costs are stored per time, and the public cost properties
 * multiply them by count on every read. Award amounts are multiplied by count once, when the
 * AwardMap entries are created. If the definition is not found, the constructor sets nothing, so
 * Name stays null and both award lists stay empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class ResMap {

	RetrieveDef def;
	int min_lv;
	
	int ID;
	string name;
	int count;
	int day;
	
	int commonGoldConsume;
	int commonIngotConsume;
	int commonBindIngotConsume;
	
	int perfectGoldConsume;
	int perfectIngotConsume;
	int perfectBundIngotConsume;
	
	public RetrieveDef Def {
		get {
			return def;
		}
	}
	public int m_ID {
		get {
			return ID;
		}
	}
	public string Name {
		get {
			return name;
		}
	}
	public int Count {
		get {
			return count;
		}
	}
	public int Day {
		get {
			return day;
		}
	}
	public List<AwardMap> CommonList {
		get {
			return commonList;
		}
	}
	public List<AwardMap> PerfectList {
		get {
			return perfectList;
		}
	}

	public int CommonGoldConsume {
		get {
			// Per-time price times count; for example 10 per time with count 3 reads as 30.
			return commonGoldConsume * count;
		}
	}
	public int CommonIngotConsume {
		get {
			return commonIngotConsume * count;
		}
	}
	public int CommonBindIngotConsume {
		get {
			return commonBindIngotConsume * count;
		}
	}
	public int PerfectGoldConsume {
		get {
			return perfectGoldConsume * count;
		}
	}
	public int PerfectIngotConsume {
		get {
			return perfectIngotConsume * count;
		}
	}
	public int PerfectBundIngotConsume {
		get {
			return perfectBundIngotConsume * count;
		}
	}
	

	public ResMap(int ID, int count) {
		def = SingleInstance.SingleInstance<RetrieveDefManager>.instance.GetDataByID(ID);
		if (def!=null) {
			this.ID = ID;
			name = Helpers.Language(def.m_name);
			this.count = count;
			// Days are rounded up; for example count 5 with m_num_day 2 gives Ceiling(2.5) = 3.
			day = (int)Math.Ceiling((double)count / (double)def.m_num_day);
			min_lv = def.m_min_level;
			SetInfo(ID);
		}
    }
	
	
	/// <summary>
	/// Field initializers run before the constructor body, so both lists exist before SetInfo fills
	/// them.
	/// </summary>
	List<AwardMap> commonList = new List<AwardMap>();
	List<AwardMap> perfectList = new List<AwardMap>();
	void SetInfo(int ID) {
		// Each ';' entry is "type,amount": type "2" sets ingot, "3" sets gold and "4" sets bound
		// ingot. Other types are ignored, and a repeated type overwrites the earlier value; for
		// example "2,10;3,500" gives ingot 10 and gold 500.
		string[] indexlist = def.m_normal_cost.Split(';');
		for(int n = 0; n < indexlist.Length; n++) {
			string[] g = indexlist[n].Split(',');
            if (g.Length > 0)
            {
                switch (g[0])
                {
                    case "2":
                        commonIngotConsume = int.Parse(g[1]);
                        break;
                    case "3":
                        commonGoldConsume = int.Parse(g[1]);
                        break;
                    case "4":
                        commonBindIngotConsume = int.Parse(g[1]);
                        break;
                }
            }
        }
		
		
		string[] indexlist2 = def.m_perfect_cost.Split(';');
		for (int n = 0; n < indexlist2.Length; n++)
		{
			string[] g = indexlist2[n].Split(',');
            if (g.Length > 0)
            {
                switch (g[0])
                {
                    case "2":
                        perfectIngotConsume = int.Parse(g[1]);
                        break;
                    case "3":
                        perfectGoldConsume = int.Parse(g[1]);
                        break;
                    case "4":
                        perfectBundIngotConsume = int.Parse(g[1]);
                        break;
                }
            }
		}
		
		
		
		// GetDic returns tiers keyed by level, rebuilt in descending key order.
		Dictionary<int, string> dicc_0to1 = GetDic(ID, 1);
		Dictionary<int, string> dicc_1to2 = GetDic(ID, 2);
		commonList.Clear();
		perfectList.Clear();
		int playerLv = Helpers.playerInfo.m_level;
		// The loop takes the first tier whose level is not above the player's level and then
		// stops. With keys 60, 30, 1 and player level 45, the 30 tier is chosen. It relies on the
		// descending insertion order GetDic produced. Players below min_lv get no common awards.
		foreach (var item in dicc_0to1) {
			if (item.Key<=playerLv&&playerLv>=min_lv) {
				string[] s1 = item.Value.Split(';');
				for(int i=0;i<s1.Length;i++)
				{
					// The decoded values map by position to item id, per-time amount and bind
					// value; the amount is multiplied by count.
					int[] dropData = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(s1[i],',');
					AwardMap map = new AwardMap(dropData[0], dropData[1] * count, dropData[2]);
					commonList.Add(map);
				}
				break;
			}
		}

		// The perfect tier is chosen the same way as the common tier, but its entries are parsed
		// with tolerance.
		foreach (var item in dicc_1to2) {
			if (item.Key<=playerLv&&playerLv>=min_lv) {
				string[] s1 = item.Value.Split(';');
				for (int i = 0; i < s1.Length; i++) {
					if (s1[i]==string.Empty||s1[i] == string.Empty) {
						continue;
					}

					string[] s2 = s1[i].Split(',');
					
					int a, b, c;
					if (s2[0] == string.Empty || s2[1] == string.Empty || s2[2] == string.Empty)
					{
						continue;
					}
                    //  直接强制转换有风险
					int.TryParse(s2[0], out a);
					int.TryParse(s2[1], out b);
					int.TryParse(s2[2], out c);
					// Perfect drops with a missing field, or an unparsable or zero id or amount,
					// are skipped instead of throwing.
					if (a==0||b==0)
					{
						continue;
					}
					// As with common awards, the amount is scaled by the retrieval count at
					// creation time.
					AwardMap map = new AwardMap(a, b * count, c);
					perfectList.Add(map);
				}
				break;
			}
		}
    }
    //  根据ID获取一条数据
	private Dictionary<int, string> GetDic(int ID,int tepy) {
		// Returns an empty dictionary when the definition is missing or the award string is empty.
		Dictionary<int, string> dicc = new Dictionary<int, string>();
        RetrieveDef _def = SingleInstance.SingleInstance<RetrieveDefManager>.instance.GetDataByID(ID);
        if (_def!=null)
        {
            string curString = string.Empty;
            //  普通
            if (tepy == 1)
            {
                // Award string layout: every "}];" becomes ':' so that tiers split apart. For
                // example "1,[{x}];30,[{y}]" becomes "1,[{x:30,[{y}]" and splits into "1,[{x" and
                // "30,[{y}]".
                curString = _def.m_normal_award.Replace("}];", ":");
            }
            //  完美
            else if (tepy == 2)
            {
                curString = _def.m_perfect_award.Replace("}];", ":");
            }

            string[] str = curString.Split(':');
            if (str.Length > 0 && !string.IsNullOrEmpty(str[0]))
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (curString[i].ToString() == string.Empty || curString[i].ToString() == string.Empty)
                    {
                        continue;
                    }

                    // Within a tier, ",[{" turns into the separator between the level key and the
                    // drop text, and "}]" is removed; "30,[{y}]" becomes "30:y", which gives key
                    // 30 and drops "y".
                    string[] L3 = str[i].Replace(",[{", ":").Replace("}]", string.Empty).Split(':');
                    if (L3[0] == string.Empty || L3[0] == string.Empty)
                    {
                        continue;
                    }

                    // If a level key appears twice, the first tier with that key is kept.
                    if (!dicc.ContainsKey(int.Parse(L3[0])))
                    {
                        dicc.Add(int.Parse(L3[0]), L3[1]);
                    }
                }

                //  只括排序
                List<KeyValuePair<int, string>> keyValueList = new List<KeyValuePair<int, string>>(dicc);
                // Sorts keys from high to low, for example 1, 30, 60 into 60, 30, 1. The
                // dictionary is then cleared and refilled in that order for SetInfo's first-match
                // loop.
                keyValueList.Sort(delegate(KeyValuePair<int, string> s1, KeyValuePair<int, string> s2)
                {
                    return s2.Key.CompareTo(s1.Key);
                });

                dicc.Clear();
                for (int i = 0; i < keyValueList.Count; i++)
                {
                    dicc.Add(keyValueList[i].Key, keyValueList[i].Value);
                }
            }
        }
		return dicc;
	}
}
