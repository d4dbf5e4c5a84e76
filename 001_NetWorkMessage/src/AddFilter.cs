using UnityEngine;

#if !UNITY_3_5 && !UNITY_FLASH
[ExecuteInEditMode]
public class AddFilter : MonoBehaviour
{
    void Start()
    {
        GetComponent<UILabel>().emojiProvider = new FilterEmojiProvider(
            DefaultEmojiProvider.instance,
            delegate(string text, BMSymbol emoji)
            {
                if (emoji.sequence.Contains("doge"))
                    return false;

                return true;
            }
            );
    }
}
#endif
