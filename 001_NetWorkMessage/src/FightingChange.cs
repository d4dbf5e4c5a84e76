/*
 * Plays a combat power change as a short count from the old value to the new one. ShowFight shows
 * the object, writes the signed difference to mAdd at once and fills mStr with the intermediate
 * values. begin then writes one value to mFight every 0.1 s and, when none are left, schedules
 * action, which hides the object. A new ShowFight cancels both repeating calls and clears the
 * list, so a call made during an animation restarts it with the new pair.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class FightingChange : MonoBehaviour
{
    [SerializeField]
    protected UILabel mFight;
    [SerializeField]
    protected UILabel mAdd;

    /// <summary>
    /// 动画
    /// </summary>
    private bool bAction = false;

    /// <summary>
    /// 删除控制
    /// </summary>
    private bool b = false;

    /// <summary>
    /// begin consumes entries from the front, and ShowFight always makes the last entry the exact
    /// new value.
    /// </summary>
    private List<string> mStr = new List<string>();

    /// <summary>
    /// The step count is mSpeed * 10, so 1.5 gives 15 values at 0.1 s each, about 1.5 s in all.
    /// </summary>
    private float mSpeed = 1.5f;

    private float mShow = 1f;
    // Use this for initialization
    void Start()
    {
        transform.localPosition = new Vector3(292, -292, -2000);
    }

    void FixedUpdate()
    {
        if (bAction)
        {

        }
    }

    public void ShowFight(int _fight, int _old)
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        mAdd.text = string.Empty;
        mFight.text = string.Empty;
        CancelInvoke("begin");
        CancelInvoke("action");
        mStr.Clear();

        string _operator;
        int m_difference = 0;
        // Equal values take the minus branch with a difference of 0.
        if (_fight > _old)
        {
            _operator = "+";
            m_difference = _fight - _old;
        }
        else
        {
            _operator = "-";
            m_difference = _old - _fight;
        }

        for (int i = 0; i < mSpeed * 10; i++)
        {
            if (i == mSpeed * 10 - 1)
            {
                mStr.Add(_fight.ToString());
            }
            else
            {
                string value = string.Empty;
                if (_operator.Equals("-"))
                {
                    // For example, old 100 and new 130 give steps 102, 104, … 128, then "130". The
                    // product is divided by a float, so it is not truncated before the cast.
                    value = ((int)(_old - (i + 1) * m_difference / (mSpeed * 10))).ToString();
                }
                else
                {
                    value = ((int)(_old + (i + 1) * m_difference / (mSpeed * 10))).ToString();
                }
                mStr.Add(value);
            }
        }
        InvokeRepeating("begin", 0.1f, 0.1f);
        if (_operator.Equals("-"))
        {
            char[] m_diff = m_difference.ToString().ToCharArray();
            string m_step = string.Empty;
            for (int i = 0; i < m_diff.Length; i++)
            {
                // A drop of 25 becomes "-2-5", so mAdd reads "--2-5"; a rise shows "+" followed by
                // the plain number.
                m_step +="-"+ m_diff[i];
            }
            mAdd.text = string.Format("{0}{1}", _operator, m_step);
        }
        else
        {
            mAdd.text = string.Format("{0}{1}", _operator, m_difference);
        }
    }

    private void begin()
    {
        if (mStr.Count > 0)
        {
            mFight.text = mStr[0];
            mStr.RemoveAt(0);
        }
        else
        {
            b = true;
            CancelInvoke("begin");

            // b was set just before this call, so action's first run, 1 s later, cancels itself
            // and hides the object.
            InvokeRepeating("action", 1f, 0.2f);
        }
    }

    private void action()
    {
        if (b)
        {
            CancelInvoke("action");

            if (gameObject.activeSelf)
                gameObject.SetActive(false);
            b = false;
        }
    }
}
