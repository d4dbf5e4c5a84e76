/// <summary>
/// A reward slot of the VIP privilege page (one-time or daily reward of a level).
/// </summary>
public class VIPRewardItem : Prop
{
    public void Init(PropData data)
    {
        Set(data);
    }
}
