/*
 * Loading-screen panel that persists across scene loads. Start compares the screen's aspect ratio
 * with 16:9 to choose the iPad texture set or widen the panel. MeshSetOver runs once the mesh
 * exists: it finds the child widgets, picks a random background and tip, and scales positions by
 * the same ratio. SetPer moves the slider and its effect and marks LoadingData complete at full
 * progress. close hands off to CloseLoading, and Hide removes the panel and its "Loading"
 * resource.
 */
using UnityEngine;
using UnityCommon;
using SingleInstance;


public class UILoading : UIPanelBase<UIPanelControl, UILoadingData>
{
    GameObject effect;
    CloseLoading closeLoading;
    UISlider m_slider;
    UITexture m_tex;
    UILabel m_tips1;
    UILabel m_tips2;
    UILabel m_tips3;
    GameObject m_xiaotieshi;
    private float m_per;
    UISprite m_spr;
    /// <summary>
    /// Both path arrays hold four entries in the same order. MeshSetOver indexes strpaid with
    /// str.Length, which relies on that.
    /// </summary>
    string[] str = new string[]{"Texture/loading01","Texture/loading02","Texture/loading03","Texture/loading04"};
	string[] strpaid = new string[]{"Texture/ipad_loading01","Texture/ipad_loading02","Texture/ipad_loading03","Texture/ipad_loading04"};
    bool bpaid = false;
    Vector3 m_x;
    float scaleheight = 0;

    public override UIAnchorEnum SetAnchor()
    {
        return base.SetAnchor();
    }

	// Use this for initialization
	void Start () 
    {
        name = "Loading";
        InitResource("Loading", null);
        DontDestroyOnLoad(this);

        transform.localPosition = new Vector3(0, 0, -600);
        // Target aspect ratio 16:9.
        float aimRatio = 1.7777778f;
        float screenRatio = (float)Screen.width / (float)Screen.height;

        // For example, 1024x768 gives 1.333/1.778 = 0.75, which selects the iPad textures.
        // 1920x1080 gives 1.0, which changes nothing. 2436x1125 gives about 1.218, which stretches
        // x and z by that factor.
        scaleheight = screenRatio / aimRatio;

        if (scaleheight <= 0.8f)
            bpaid = true;
        else if (scaleheight > 0.8f && scaleheight <= 1.0f)
            bpaid = false;
        else
            transform.localScale = new Vector3(transform.localScale.x * scaleheight, transform.localScale.y, transform.localScale.z * scaleheight);
	}

    public override void Show()
    {
        base.Show();
        
			// m_tex is only found in MeshSetOver, so the background is swapped only once the mesh
			// is set up. Integer Random.Range excludes its upper bound, so index 0 or 1 is chosen
			// here.
			if (m_isMeshSetOver)
			{
                if(bpaid)
                {
                    m_tex.mainTexture = Resources.Load(strpaid[Random.Range(0, 2)]) as Texture2D;
                }
                else
                    m_tex.mainTexture = Resources.Load(str[Random.Range(0, 2)]) as Texture2D;
			}
        

    }

    public override void Hide()
    {
        // The panel is deleted from UIManager and the "Loading" resource loaded in Start is
        // released.
        SingleInstance<UIManager>.instance.DelUI<UILoading>();
        UnityCommon.ResLoader.ResourceSystem.DelResource("Loading");
    }

    public void SetPer(float per)
    {
        // Progress is recorded only after MeshSetOver has found the slider; earlier calls change
        // nothing, not even m_per.
        if (m_slider != null)
        {
			m_slider.value = per;
            // The effect moves by the filled-width change minus 5 per call. For example, progress
            // going from 0.2 to 0.5 on an 800-wide foreground shifts it by 235.
            m_x += new Vector3((per - m_per) * m_slider.foregroundWidget.width - 5, 0, 0);
            effect.transform.localPosition = m_x;
            m_per = per;
			
            if (m_slider.value >= 1f)
			{
                SingleInstance<LoadingData>.instance.isLoadingComplete = 1;
			}
        }
    }

    public void close()
    {
        // The CloseLoading object is activated first because Unity cannot start a coroutine on an
        // inactive GameObject.
        if(!closeLoading.gameObject.activeInHierarchy)
        {
            closeLoading.gameObject.SetActive(true);
        }
        closeLoading.close();
    }


    protected override void MeshSetOver()
    {
        base.MeshSetOver();
        m_slider = m_meshController.gameObject.GetComponentInChildren<UISlider>() as UISlider;
        // Applies whatever progress m_per holds at the moment the slider is found.
        m_slider.value = m_per;

        effect = m_meshController.transform.FindChild("ui_jindutiao").gameObject;
        m_x = effect.transform.localPosition;
        m_tex = m_meshController.transform.FindChild("Texture").GetComponent<UITexture>() as UITexture;
        m_tips1 = m_meshController.transform.FindChild("Tips1").GetComponent<UILabel>() as UILabel;
        m_tips2 = m_meshController.transform.FindChild("Tips2").GetComponent<UILabel>() as UILabel;
        m_tips3 = m_meshController.transform.FindChild("Tips3").GetComponent<UILabel>() as UILabel;
        m_spr = m_meshController.transform.FindChild("name").GetComponent<UISprite>() as UISprite;
        m_xiaotieshi = m_meshController.transform.FindChild("Sprite").gameObject;
        UILabel[] listText = new UILabel[3]{ m_tips1, m_tips2, m_tips3 };
        if(bpaid)
        {
            // The index is from 0 to str.Length - 1, and the modulo keeps it in range.
            m_tex.mainTexture = Resources.Load(strpaid[Random.Range(0, str.Length) % str.Length]) as Texture;
        }            
        else
            m_tex.mainTexture = Resources.Load(str[Random.Range(0, str.Length) % str.Length]) as Texture;

        // The small sprite's x and the tip labels' y are scaled by the aspect factor from Start,
        // which stays 0 if Start has not yet run.
        m_xiaotieshi.transform.localPosition = new Vector3(m_xiaotieshi.transform.localPosition.x * scaleheight,
            m_xiaotieshi.transform.localPosition.y,
            m_xiaotieshi.transform.localPosition.z);

        m_tips1.transform.localPosition = new Vector3(m_tips1.transform.localPosition.x,
            m_tips1.transform.localPosition.y * scaleheight,
            m_tips1.transform.localPosition.z);

        m_tips2.transform.localPosition = new Vector3(m_tips2.transform.localPosition.x,
            m_tips2.transform.localPosition.y * scaleheight,
            m_tips2.transform.localPosition.z);

        m_tips3.transform.localPosition = new Vector3(m_tips3.transform.localPosition.x,
            m_tips3.transform.localPosition.y * scaleheight,
            m_tips3.transform.localPosition.z);

        closeLoading = m_meshController.transform.GetComponent<CloseLoading>();

        m_spr.gameObject.SetActive(Define.ShowName);

        // Tip text ids start at 1001 and run consecutively.
        int tipsStartId = 1001;
        int defLen = SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1).m_loadingStringLength;
        // The upper bound is excluded, so with a configured length of 10 the tip id falls between
        // 1001 and 1009.
        int ran = Random.Range(0, defLen - 1);
        string  tipsStr = SingleInstance<LanguageManager>.instance.GetValueById(tipsStartId + ran);

        m_tips1.text = tipsStr;
    }
}
