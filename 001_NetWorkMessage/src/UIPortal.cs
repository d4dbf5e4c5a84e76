/*
 * Shows a billboarded name label over a portal. Start loads the "UIPortal" resource, and
 * InitResourcesOver moves the object under the pool root, scales it, finds the label and lifts it
 * 2 units. SetLabel called before loading stores text and position, which are applied once loading
 * ends. An empty LabelText and a Pos of Vector3.one both mean "not set". A position set after
 * loading is used as given, with no lift.
 */
using System;
using UnityEngine;
using Common.ResMgr;
using Common.Pool.Unity;
using SingleInstance;



public class UIPortal : GameUnitBase
{
    

    [SerializeField]
    protected UILabel label;
    

    private string Name = "UIPortal";

    private string LabelText = string.Empty;

    private Vector3 Pos = Vector3.one;

    public UIPortal()
    {

    }

    // Use this for initialization
    void Start()
    {
        name = Name;
        InitResource(Name, InitResourcesOver);
    }


    void InitResourcesOver(bool b)
    {
        if (b)
        {
            transform.parent = SingleInstance<PoolManager>.instance.root.FindChild("Set [UIProtal]").transform;

            GameObject pGameObject = transform.FindChild("UIPortal(Clone)").gameObject;
            pGameObject.transform.localScale = new Vector3(0.0127f, 0.0127f, 0.0127f);
            pGameObject.AddComponent<NcBillboard>();
             label = transform.FindChild("UIPortal(Clone)/name").GetComponent<UILabel>();
			if (LabelText != string.Empty)
			{
			    label.text = LabelText;
			}
			
			if (Pos != Vector3.one)
			{
			    transform.localPosition = Pos;
			}

            gameObject.AddComponent<UnityEngine.NavMeshAgent>();
            UnityEngine.Object.Destroy(gameObject.GetComponent<UnityEngine.NavMeshAgent>());
            // Raises the portal by 2 units after any stored position has been applied.
            transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y+2f, transform.localPosition.z);

		}
    }

    public void SetLabel(string _label, Vector3 _pos)
    {
        if(label == null)
        {
            LabelText = _label;
        }
        else
        {
            label.text = _label;
        }
        // Before loading the position is stored and applied later; after loading it is set
        // directly.
        if (label == null)
        {
            Pos = _pos;
        }
        else
        {
            transform.localPosition = _pos;
        }
    }
}
