/// <summary>
/// Language ids of the fight property names the property-change tips show.
/// </summary>
public enum LANGUAGE
{
    PROPERTY_PHY_DEFEN = 950007,
    PROPERTY_MAG_DEFEN = 950010,
    PROPERTY_DODGE = 950011,
    PROPERTY_HIT = 950012,
    PROPERTY_CRIT = 950013,
    CRITDAMAGE = 950014,
    PROPERTY_RESIST = 950015,
    PROPERTY_DUCTILITY = 950016,
    SUCK = 950017,
    PROPERTY_ATTACKSPEED = 950018,
    IGNOREDEF = 950019,
    REBOUND = 950095,
}
