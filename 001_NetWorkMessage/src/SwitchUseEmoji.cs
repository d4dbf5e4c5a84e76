using UnityEngine;

#if !UNITY_3_5 && !UNITY_FLASH
public class SwitchUseEmoji : MonoBehaviour
{
    public UILabel label;

    public void OnClick()
    {
        label.useEmojis = !label.useEmojis;
    }
}
#endif
