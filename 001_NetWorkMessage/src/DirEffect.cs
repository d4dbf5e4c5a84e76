/// <summary>
/// A skill effect cast in a direction from the caster (Direction skills); EffectManager plays it by the skill's resource name.
/// </summary>
public class DirEffect : ParticleSystemBase
{
}
