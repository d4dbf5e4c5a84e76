/*
 * Fills one reward row of the city-war panel. SetData decodes a reward list into the fixed reward
 * slots and sets the claim button state. Clicking a slot opens tips for the matching decoded Item,
 * and the claim button sends an award request keyed by a number taken from this object's name.
 */
using UnityEngine;

public class SandcastleItem : MonoBehaviour
{
    [SerializeField]
    private UIButton drawBtn;
    [SerializeField]
    private GameObject getOver;
    [SerializeField]
    private GameObject[] rewards;
    [SerializeField]
    private UIGrid grid; Item[] items;

    // Use this for initialization
    void Start()
    {
        foreach (GameObject go in rewards)
        {
            UIEventListener.Get(go).onClick = RewardsShowCallBack;
        }
    }

    public void SetData(string _rewards,int state)
    {
        string[] _rewardsStr = SingleInstance.SingleInstance<Helpers>.instance.NormalDecode(_rewards);
        
        if (_rewardsStr.Length > rewards.Length)
        {
            Debug.LogError("配置出错,城战奖励最多5个");
            return;
        }

        try
        {
            items = new Item[_rewardsStr.Length];
            // Used slots move under the grid and are shown; spare slots move to the grid's parent
            // and are hidden, so the grid lays out only used ones. With two entries and five
            // slots, slots 0 and 1 are filled and slots 2 to 4 are hidden. Each entry decodes by
            // ',' into ints: the first value builds the Item and the second is the displayed
            // count.
            for (int i = 0; i < rewards.Length; i++)
            {
                if (i < _rewardsStr.Length)
                {
                    int[] str = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(_rewardsStr[i], ',');
                    Item item = new Item(str[0]);
                    items[i] = item;
                    rewards[i].transform.FindChild("icon").GetComponent<UISprite>().spriteName = item.Icon;
                    rewards[i].transform.FindChild("qua").GetComponent<UISprite>().spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(item.Quality);
                    rewards[i].transform.FindChild("num").GetComponent<UILabel>().text = str[1].ToString();
                    rewards[i].transform.parent = grid.transform;
                    rewards[i].SetActive(true);
                }
                else
                {
                    rewards[i].transform.parent = grid.transform.parent.transform;
                    rewards[i].SetActive(false);
                }
            }
            grid.repositionNow = true;
        }
        catch (System.Exception ec)
        {

        }

        
        drawBtn.gameObject.SetActive(true);
        // State 0 shows an enabled claim button, state 1 hides both the button and the claimed
        // mark, and any other value shows only the claimed mark.
        if (state.Equals(0))
        {
            getOver.SetActive(false);
            drawBtn.isEnabled = true;
        }
        else if (state.Equals(1))
        {
            getOver.SetActive(false);
            drawBtn.gameObject.SetActive(false);
        }
        else
        {
            getOver.SetActive(true);
            drawBtn.gameObject.SetActive(false);
        }
    }

    public void DrawBtnCallBack()
    {
        string name = this.name;
        int[] splits = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(name,'_');
        GuildInfo.instance.SendGetShabakeAward(splits[1]);
    }

    void RewardsShowCallBack(GameObject sender)
    {
        string itemName = sender.name;
        if (itemName.StartsWith("reward") && itemName.Contains("_"))
        {
            // Slot names carry a 1-based index after '_', so "reward_2" opens tips for items[1].
            // Slots beyond the decoded list fail the length check.
            int[] model = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(itemName,'_');
            if (model.Length > 1)
            {
                if (items != null && model[1] - 1 < items.Length)
                {
                    SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).
                        ShowGoodsTips(
                        ShowGoodTipsType.SHOW_OTHER,
                        items[model[1] - 1], false);
                }
            }
        }
    }
}
