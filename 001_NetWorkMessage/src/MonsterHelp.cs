/// <summary>
/// Monster texts for task and UI lines.
/// </summary>
public static class MonsterHelp
{
    /// <summary>
    /// Shown name of a monster kind (its MonsterPropertyDef id); empty for an unknown id.
    /// </summary>
    public static string MonsterSpeciesName(int species)
    {
        MonsterPropertyDef def = SingleInstance<MonsterPropertyDefManager>.instance.GetDataByID(species);
        return def == null ? string.Empty : Helpers.Language(def.m_monster_name);
    }
}
