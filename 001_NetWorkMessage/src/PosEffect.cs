/// <summary>
/// A skill effect at a position on the ground (Position and Around skills); EffectManager plays it by the skill's resource name.
/// </summary>
public class PosEffect : ParticleSystemBase
{
}
