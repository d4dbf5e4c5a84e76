/*
 * Shows a row of five sprite slots named Start1 to Start5 as a level indicator. SetStart can run
 * before Unity calls Start, and it builds the slot list itself in that case.
 */
using UnityEngine;
using System.Collections.Generic;

public class StartGrid : MonoBehaviour
{
    private const int MAXSTARTCOUNT = 5;

    private const string UNLOCK_START = "icon_xinoff";
    private const string LOCK_START = "icon_xinon";

    private const string UNLOCK_MOON = "icon_xinoff";
    private const string LOCK_MOON = "icon_xinon";

    private const string UNLOCK_SUN = "icon_xinoff";
    private const string LOCK_SUN = "icon_xinon";

    private List<UISprite> _startList;
    /// <summary>
    /// Lets SetStart build the slot list when it is called before Start.
    /// </summary>
    private bool isInit = false;
    void Start()
    {
        _startList = new List<UISprite>();
        int index;

        for (index = 1; index <= MAXSTARTCOUNT; index++)
        {
            UISprite startSprite = transform.Find("Start" + index).GetComponent<UISprite>();
            _startList.Add(startSprite);
        }
        isInit = true;
    }

    /// <summary>
    /// picType chooses the sprite family: up to 5 uses the START pair, 6 to 10 the MOON pair, and
    /// above 10 the SUN pair.
    /// </summary>
    public void SetStart(int num,int picType)
    {
        if (!isInit)
        {
            Start();
        }

        // With num 3, slots 0 to 2 take the UNLOCK sprite and slots 3 and 4 take the LOCK sprite.
        // With num 0, all five take LOCK. Values of num above 5 fill every slot.
        for (int i = 0; i < MAXSTARTCOUNT; i++)
        {
            string picName = string.Empty;
            if (picType <= 5)
            {
                picName = LOCK_START;
                if (i <= num - 1)
                    picName = UNLOCK_START;
            }
            else if (picType <= 10)
            {
                picName = LOCK_MOON;
                if (i <= num - 1)
                    picName = UNLOCK_MOON;
            }
            else
            {
                picName = LOCK_SUN;
                if (i <= num - 1)
                    picName = UNLOCK_SUN;
            }
            _startList[i].spriteName = picName;
        }

    }
}
