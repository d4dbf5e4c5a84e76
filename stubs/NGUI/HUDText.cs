// Stands in for NGUI's HUDText: floating texts (damage numbers) that stay for a while, then are dropped.
using System;
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
    /// <summary>One floating text: what, its color, where it floats (a ShowHUDType value), and how long is left.</summary>
    public class Entry
    {
        public string text;
        public Color color;
        public Enum place;
        public float timeLeft;
    }

    /// <summary>How long a text takes to float up and fade after its stay.</summary>
    public float fadeDuration = 1f;

    readonly List<Entry> mList = new List<Entry>();

    public List<Entry> entries { get { return mList; } }

    /// <summary>Adds a text (numbers get a sign, as damage does) kept for stayDuration plus the fade.
    /// place is the game's ShowHUDType (typed Enum here: that enum lives in a file of the game).</summary>
    public void Add(object obj, Color c, float stayDuration, Enum place)
    {
        if (!enabled || obj == null) return;
        string text = obj.ToString();
        if (obj is float || obj is int)
        {
            float val = Convert.ToSingle(obj);
            if (val == 0f) return;
            text = (val < 0f ? "-" : "+") + Mathf.RoundToInt(Mathf.Abs(val));
        }
        mList.Add(new Entry { text = text, color = c, place = place, timeLeft = stayDuration + fadeDuration });
    }

    public void ClearAll() { mList.Clear(); }

    void Update()
    {
        float delta = Time.deltaTime;
        for (int i = mList.Count - 1; i >= 0; --i)
        {
            mList[i].timeLeft -= delta;
            if (mList[i].timeLeft <= 0f) mList.RemoveAt(i);
        }
    }
}
