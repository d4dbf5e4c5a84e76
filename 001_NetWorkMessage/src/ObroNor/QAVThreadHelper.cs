/*
 * Unity helper that lives on a hidden object surviving scene loads and calls QAVNative.QAVSDK_Poll
 * from Update once per frame. CreateThreadHelper creates it; DestroyThreadHelper removes it.
 */
using UnityEngine;

namespace ObroNor 
{
	public class QAVThreadHelper : MonoBehaviour
	{
		public void Awake()
		{
			DontDestroyOnLoad(this.gameObject);
		}

		public static QAVThreadHelper CreateThreadHelper()
		{
			GameObject obj = new GameObject("QAVThreadHelper");
			// Hides the object from the hierarchy, keeps it out of saved editor scenes and makes
			// it non-editable.
			obj.hideFlags = HideFlags.HideInHierarchy | HideFlags.DontSaveInEditor | HideFlags.NotEditable;
			DontDestroyOnLoad(obj);
			QAVThreadHelper helper = obj.AddComponent<QAVThreadHelper>();
			Debug.LogError(string.Format("CreateThreadHelper:{0},{1}", obj.GetInstanceID(), helper));
			return helper;
		}

		public static bool DestroyThreadHelper(QAVThreadHelper helper)
		{
			// The UnityEngine.Object bool conversion is false for both null and already-destroyed
			// objects.
			if (helper)
			{
				if (helper.gameObject)
				{
					Destroy(helper.gameObject);
				}

				Destroy(helper);
				Debug.LogError(string.Format("DestroyThreadHelper:{0},{1}", helper.gameObject, helper));
			}
			return true;
		}

        public virtual void Update()
        {
            QAVNative.QAVSDK_Poll();
        }
    }
}
