/*
 * OnShow labels each of the three flags with its holder, reading the three league names from the
 * siege activity. It shows a fixed empty text when there is no activity or a name is missing.
 */
using UnityEngine;

/// <summary>
/// The siege panel's guild page: the guild holding each of the three flags.
/// </summary>
public class sandguidepanel : sandpanelbase
{
    [SerializeField]
    UILabel[] m_holders;

    static readonly int[] s_texts = { Define.ID_SandCityWarHonour0, Define.ID_SandCityWarHonour1, Define.ID_SandCityWarHonour2 };

    public override void OnShow()
    {
        base.OnShow();
        SandCityWarActivityData data = Activity();
        // Without an activity the array holds three nulls, so every label falls back to the empty
        // text.
        string[] names = data == null ? new string[3] : new string[] { data.league_name1, data.league_name2, data.league_name3 };
        for (int i = 0; i < m_holders.Length && i < s_texts.Length; i++)
        {
            // The format gets the flag index as {0} and the holder as {1}. For example, i = 1 with
            // an empty league_name2 shows ID_SandCityWarHonourEmpty.
            m_holders[i].text = string.Format(Helpers.Language(s_texts[i]), i, string.IsNullOrEmpty(names[i]) ? Helpers.Language(Define.ID_SandCityWarHonourEmpty) : names[i]);
        }
    }
}
