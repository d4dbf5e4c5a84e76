using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Posts a form to a web address and hands the answer to a callback once it has arrived
/// (true when it came without an error). The owner destroys the worker in its callback.
/// </summary>
public class HttpWorker : MonoBehaviour
{
    public void SetPostInfo(string url, Dictionary<string, string> fields, Action<WWW, bool> callback)
    {
        StringBuilder form = new StringBuilder();
        foreach (KeyValuePair<string, string> field in fields)
        {
            if (form.Length > 0)
                form.Append('&');
            form.Append(WWW.EscapeURL(field.Key)).Append('=').Append(WWW.EscapeURL(field.Value));
        }
        StartCoroutine(Post(new WWW(url, Encoding.UTF8.GetBytes(form.ToString())), callback));
    }

    IEnumerator Post(WWW www, Action<WWW, bool> callback)
    {
        while (!www.isDone)
            yield return null;
        if (callback != null)
            callback(www, string.IsNullOrEmpty(www.error));
    }
}
