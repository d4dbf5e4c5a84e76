// Part of the player stand-in: prints the active UI tree, the scene's characters and the sounds playing, and finds objects by path for the ui/click/type commands.
using System.Text;
using UnityEngine;

public static class UITree
{
    /// <summary>
    /// The game state and every active object of the UI, indented by depth, with panels, label texts,
    /// sprite names, toggle, input and slider values.
    /// </summary>
    public static string Print()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("state: " + SingleInstance<GameStateMachine>.instance.CurrentState);
        GameObject uiRoot = GameObject.Find("UI Root");
        if (uiRoot == null)
        {
            sb.AppendLine("(no UI Root)");
            return sb.ToString();
        }
        Print(uiRoot.transform.root, 0, sb);
        PrintScene(sb);
        foreach (AudioSource source in Object.FindObjectsOfType<AudioSource>())
            if (source.isPlaying)
                sb.Append("sound ").Append(source.clip.name).Append(source.loop ? " loop" : "").Append(" volume=").Append(source.volume).AppendLine();
        return sb.ToString();
    }

    /// <summary>
    /// The characters in the scene: server id, kind, ground position, life, the action played, the
    /// name their head shows and the numbers floating over it; the main character is marked.
    /// </summary>
    static void PrintScene(StringBuilder sb)
    {
        foreach (CharacterBase c in Object.FindObjectsOfType<CharacterBase>())
        {
            if (!c.gameObject.activeInHierarchy || c.m_info == null)
                continue;
            Vector3 p = c.transform.position;
            Animator animator = c.GetComponentInChildren<Animator>();
            HUDHead head = c.GetComponentInChildren<HUDHead>();
            UILabel name = head != null ? head.GetComponentInChildren<UILabel>() : null;
            sb.Append("unit ").Append(c.m_info.m_ID).Append(c.mMainCharacter ? " [main]" : "").Append(' ').Append(c.m_info.m_objType)
              .Append(" pos=(").Append(p.x.ToString("0.#")).Append(", ").Append(p.z.ToString("0.#")).Append(')')
              .Append(" hp=").Append(c.m_info.m_HP).Append('/').Append(c.m_info.m_maxHP);
            if (animator != null) sb.Append(" action=").Append(animator.currentState);
            if (name != null) sb.Append(" head=\"").Append(name.text).Append('"');
            HUDText hurt = head != null ? head.GetComponentInChildren<HUDText>() : null;
            if (hurt != null && hurt.entries.Count > 0)
                sb.Append(" numbers=[").Append(string.Join(", ", hurt.entries.ConvertAll(e => e.text))).Append(']');
            sb.AppendLine();
        }
    }

    static void Print(Transform t, int depth, StringBuilder sb)
    {
        if (!t.gameObject.activeSelf)
            return;
        sb.Append(' ', depth * 2).Append(t.name);
        foreach (Component c in t.GetComponents<Component>())
        {
            if (c is IUIPanel) sb.Append(" [panel ").Append(c.GetType().Name).Append(']');
            else if (c is UILabel label) sb.Append(" label=\"").Append(label.text).Append('"');
            else if (c is UISprite sprite) sb.Append(" sprite=").Append(sprite.spriteName);
            else if (c is UIToggle toggle) sb.Append(" toggle=").Append(toggle.value ? "on" : "off");
            else if (c is UIInput input) sb.Append(" input=\"").Append(input.value).Append('"');
            else if (c is UIProgressBar bar) sb.Append(" value=").Append(bar.value);
            else if (c is UIButton button) sb.Append(button.isEnabled ? " [button]" : " [button disabled]");
        }
        sb.AppendLine();
        for (int i = 0; i < t.childCount; i++)
            Print(t.GetChild(i), depth + 1, sb);
    }

    /// <summary>
    /// The active object at this path from a scene root, or else the first active one whose path ends
    /// with it ("UIRegister(Clone)/Btn_Register").
    /// </summary>
    public static GameObject Find(string path)
    {
        path = path.Trim('/');
        foreach (bool exact in new[] { true, false })
            foreach (GameObject root in EngineHost.Roots)
            {
                GameObject found = Find(root.transform, path, exact);
                if (found != null)
                    return found;
            }
        return null;
    }

    static GameObject Find(Transform t, string path, bool exact)
    {
        if (!t.gameObject.activeInHierarchy)
            return null;
        string p = PathOf(t.gameObject);
        if (p == path || (!exact && p.EndsWith("/" + path)))
            return t.gameObject;
        for (int i = 0; i < t.childCount; i++)
        {
            GameObject go = Find(t.GetChild(i), path, exact);
            if (go != null)
                return go;
        }
        return null;
    }

    public static string PathOf(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent)
            path = t.name + "/" + path;
        return path;
    }
}
