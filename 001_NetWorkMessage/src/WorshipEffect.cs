/*
 * Loads the model named by modelName as this object's content. Once loaded, it resets the
 * transform and copies the parent's layer onto the whole hierarchy. modelName must be set before
 * Start runs, because Start passes it to InitResource.
 */
using UnityEngine;

public class WorshipEffect : GameUnitBase
{
    private string m_modelName = string.Empty;

    public string modelName
    {
        set
        {
            this.m_modelName = value;
        }
    }

    private void Start()
    {
        this.InitResource(this.m_modelName, Complete);
    }

    private void Complete(bool complete)
    {
        if (complete)
        {
            base.transform.name = this.m_modelName;

            base.transform.localPosition = Vector3.zero;
            base.transform.localRotation = Quaternion.Euler(Vector3.zero);
            base.transform.localScale = Vector3.one;

            // Only the first child is reset to the identity transform.
            if (base.transform.childCount > 0)
            {
                base.transform.GetChild(0).localPosition = Vector3.zero;
                base.transform.GetChild(0).localRotation = Quaternion.Euler(Vector3.zero);
                base.transform.GetChild(0).localScale = Vector3.one;
            }

            // Reads transform.parent, so the object needs a parent by the time loading completes.
            this.SetLayer(base.transform.parent.gameObject.layer, true);
        }

    }




    private void SetLayer(int layer, bool isIncludeChild = false)
    {
        base.gameObject.layer = layer;
        if (isIncludeChild)
        {
            var transformChildren = base.gameObject.GetComponentsInChildren<Transform>();
            foreach (var transform in transformChildren)
            {
                transform.gameObject.layer = layer;
            }
        }
    }
}
