/// <summary>
/// A skill effect played on the skill's target (Target skills); EffectManager plays it by the skill's resource name.
/// </summary>
public class TargetEffect : ParticleSystemBase
{
}
