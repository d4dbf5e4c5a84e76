using UnityEngine;

/// <summary>
/// Shows a skill's preview movie (SkillDef.m_skillmovie) when a skill node asks for it.
/// </summary>
public class SkillMoviePanel : MonoBehaviour
{
    [SerializeField]
    private UITexture m_movie;

    /// <summary>
    /// Starts listening for movie requests; the panel hides until one comes.
    /// </summary>
    public void Add()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<string>(UIEventEnum.SkillMovie_Show, Show);
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<string>(UIEventEnum.SkillMovie_Show, Show);
    }

    void Show(string movie)
    {
        if (string.IsNullOrEmpty(movie))
        {
            return;
        }
        m_movie.mainTexture = Resources.Load("Texture/" + movie) as Texture;
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
