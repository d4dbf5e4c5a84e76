using UnityEngine;

/// <summary>
/// Tint of the current map's lighting, put on a map scene's object: characters loaded there take
/// it as their material colour. Null on maps without one.
/// </summary>
public class SceneColorInstance : MonoSingleInstanceNoCreate<SceneColorInstance>
{
    public Color m_color = Color.white;
}
