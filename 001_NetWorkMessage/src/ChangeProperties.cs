/*
 * Turns a list of property changes into colored lines of text and raises one NewPropertise event
 * per entry, carrying the text and the entry's arrow sprite name. SetProperties walks the list in
 * order. SetData picks the color from the sign of the number and wraps the text that SetName
 * builds, and Num writes the range part for name codes "1" to "6".
 */
using UnityEngine;
using System.Collections.Generic;

public class ChangeProperties : MonoBehaviour
{
    private List<PropertiesItem> upList = new List<PropertiesItem>();
    private List<PropertiesItem> downList = new List<PropertiesItem>();
    [SerializeField]
    private UIGrid GridBot;
    [SerializeField]
    private GameObject pre;
    [SerializeField]
    private TweenPosition pos;

    // 位置
    private void ChangePos()
    {
        pos.from = new Vector3(858, -374, 0);
        pos.to = new Vector3(858, 500, 0);

        pos.enabled = true;

        pos.ResetToBeginning();
        pos.PlayForward();
    }

    /// <summary>
    /// 设置属性
    /// </summary>
    /// <param name="DataList"></param>
    public void SetProperties(List<PropertiesDate> DataList)
    {
        for (int i = 0; i < DataList.Count; i++)
        {
            string set_name = SetData(DataList[i].nameStr, DataList[i].num);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewPropertise, set_name, DataList[i].sprName);
        }
    }

    private string SetData(string name, int num)
    {
        // This is NGUI color markup: zero or negative values get [DC143C], positive ones get
        // [32CD32], and each is closed by [-].
        string value = num <= 0 ? "[DC143C]" + SetName(name, num) + "[-]" : "[32CD32]" + SetName(name, num) + "[-]";

        return value;
    }

    /// <summary>
    /// 设置属性名
    /// </summary>
    /// <param name="name"></param>
    private string SetName(string name, int num)
    {
        // The codes come in pairs that share one language string: "1" and "2" use 30001, "3" and
        // "4" use 30002, "5" and "6" use 30005. Any other name is shown as given, followed by two
        // spaces and the absolute value.
        switch (name)
        {
            case "1":
                return Helpers.Language(30001) + " " + Num(num, int.Parse(name));
            case "2":
                return Helpers.Language(30001) + " " + Num(num, int.Parse(name));
            case "3":
                return Helpers.Language(30002) + " " + Num(num, int.Parse(name));
            case "4":
                return Helpers.Language(30002) + " " + Num(num, int.Parse(name));
            case "5":
                return Helpers.Language(30005) + " " + Num(num, int.Parse(name));
            case "6":
                return Helpers.Language(30005) + " " + Num(num, int.Parse(name));
        }
        return name + "  " + Mathf.Abs(num);
    }

    /// <summary>
    /// 数字类型
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    private string Num(int num, int type)
    {
        // Even codes put the amount on the right and odd codes on the left. For example, code "2"
        // with num -15 gives " 0 - 15", and code "1" gives " 15 - 0".
        if (type % 2 == 0) return " 0 - " + Mathf.Abs(num);
        else return " " + Mathf.Abs(num) + " - 0";
    }
}
