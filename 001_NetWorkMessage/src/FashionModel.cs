/*
 * Shows a 3D preview of the player inside a UI panel, driven by three UIEventManager events
 * registered in Awake and removed in OnDestroy. OnDefautShow clones the main character's mesh
 * object, while OnModelChange loads a configured freestyle model through
 * GameObjectResourceCreater, whose success callback then applies the player's weapon through
 * OnWeaponeChange. Every path parents the model under ModelPos, moves it to the UI layer and lets
 * ShowPrefact scale and place it. The weapon layer is applied late: the code raises
 * Is_changeWeponeLayer, and FixedUpdate retries until PlayerMeshControl reports success.
 */
using UnityEngine;
using System.Collections;

public class FashionModel : MonoBehaviour {
    /// <summary>
    /// Degrees turned about Y for each drag event, whatever the drag length.
    /// </summary>
    const float MOVEROTATE = 5f;
    FreestyleDef _freeItemDef;
    GameObjectResourceCreater _model;
    GameUnitBase ModelPos;
    GameObject _moveModel;
    GameObject m_character;
    /// <summary>
    /// Raised after a model or weapon change; FixedUpdate clears it once SetWeaponeUILayer returns
    /// true.
    /// </summary>
    bool Is_changeWeponeLayer = false;
    /// <summary>
    /// Fetched lazily from m_character in FixedUpdate and kept after that.
    /// </summary>
    PlayerMeshControl _playerMeshControl;

    void Awake() {
        UIEventManager.Instance.AddEvent<int>(UIEventEnum.UpdateFashionModel, OnModelChange);
        UIEventManager.Instance.AddEvent<int>(UIEventEnum.UpdateWeaponeModel, OnWeaponeChange);
        UIEventManager.Instance.AddEvent(UIEventEnum.ShowFashionModel, OnDefautShow);
        // ModelPos is the parent of the shown model; every method treats its first child as the
        // character.
        ModelPos = gameObject.GetComponentInChildren<GameUnitBase>();
        _moveModel = transform.Find("Move").gameObject;
        UIEventListener.Get(_moveModel).onDrag = OnDragModel;
    }

    void FixedUpdate() {
        // Keeps calling SetWeaponeUILayer on later fixed steps while it returns false, so a weapon
        // still being loaded gets the UI layer once it exists.
        if (!Is_changeWeponeLayer) return;
        if (m_character == null) return;
        if (_playerMeshControl == null) {
            _playerMeshControl = m_character.GetComponent<PlayerMeshControl>();
        }
        if (_playerMeshControl != null) {
            bool result = _playerMeshControl.SetWeaponeUILayer();
            Is_changeWeponeLayer = !result;
        }
    }

    public void OnDefautShow() {
        // Walks backwards because DestroyImmediate removes the child at once, shifting the indices
        // of the ones after it.
        for (int i = ModelPos.transform.childCount - 1; i >= 0; i--) {
            DestroyImmediate(ModelPos.transform.GetChild(i).gameObject);
        }
        GameObject player = MainCharacter.instance.m_control.m_meshController.gameObject;
        if (player != null) {
            // Works on a clone so the real character in the scene keeps its wing, layers and
            // transform.
            m_character = Object.Instantiate(player) as GameObject;
            Wing wing = m_character.GetComponentInChildren<Wing>();
            if (wing != null) {
                DestroyImmediate(wing.gameObject);
            }
            // Resets the local transform so the clone sits exactly at ModelPos before ShowPrefact
            // applies its own scale and offset.
            m_character.transform.parent = ModelPos.transform;
            m_character.transform.localPosition = Vector3.zero;
            m_character.transform.localRotation = Quaternion.Euler(Vector3.zero);
            m_character.transform.localScale = Vector3.one;
            // Passing true also reaches inactive children, so parts enabled later still render on
            // the UI layer.
            foreach (Transform tran in m_character.GetComponentsInChildren<Transform>(true)) {
                tran.gameObject.layer = LayerDefault.UILayer;
            }
        }
        if(m_character != null) {
            foreach (Transform tran in m_character.GetComponentsInChildren<Transform>(true)) {
                tran.gameObject.layer = LayerDefault.UILayer;
            }
            // Gives ModelPos's ParticleRenderQueue and the one inside the clone the same queue
            // value, so their particles sort together in the UI.
            ModelPos.GetComponent<ParticleRenderQueue>().renderQueue = 3300;
            {
                PlayerMeshControl mesh = null;
                mesh = m_character.GetComponent<PlayerMeshControl>();
                if (mesh != null) {
                    ParticleRenderQueue queue = mesh.gameObject.GetComponentInChildren<ParticleRenderQueue>();
                    if (queue != null) {
                        queue.renderQueue = 3300;
                    }
                }
            }
        }
        // Asks FixedUpdate to put the weapon on the UI layer as well.
        Is_changeWeponeLayer = true;
        ShowPrefact();
    }

    void OnModelChange(int modeID) {
        // An unknown ID logs an error and leaves the current model in place; children are cleared
        // only once a definition is found.
        _freeItemDef = FreestyleDefManager.Instance.GetDataByID(modeID);
        if (_freeItemDef == null) {
            Debug.LogError("Freestyle配置表中没有ID为" + modeID + "的数据");
            return;
        }
        for(int i = ModelPos.transform.childCount - 1;i >= 0;i--) {
            DestroyImmediate(ModelPos.transform.GetChild(i).gameObject);
        }
        string ModelName = _freeItemDef.m_model_id;
        // Create and CreateAction are handed over as callbacks; CreateAction with true loads the
        // weapon and lays the model out.
        _model = new GameObjectResourceCreater(ModelName, ModelPos, Create, CreateAction);
    }

    void OnWeaponeChange(int ID) {
        if(ModelPos.transform.childCount > 0) {
            // Takes the newest first child as the character, so this also works on a model that
            // OnModelChange has just loaded.
            m_character = ModelPos.transform.GetChild(0).gameObject;
        }
        if(m_character == null && ModelPos.transform.childCount ==0) {
            Debug.LogError("没有生成角色出来");
            return;
        }
        PlayerMeshControl _playerMesh = m_character.GetComponent<PlayerMeshControl>();
        if(_playerMesh == null) {
            Debug.LogError("角色身上没有PlayerMeshControl");
            return;
        }
        _freeItemDef = FreestyleDefManager.Instance.GetDataByID(ID);
        // The player's equipped weapon config acts as a fallback when ID is not in the freestyle
        // table.
        ItemDef defaultDef = ItemDefManager.instance.GetDataByID(GameGlobalData.Instance.playerData.m_info.m_weaponConfigID);
        if (_freeItemDef == null && defaultDef == null) {
            Debug.LogError("Freestyle配置表中没有ID为" + ID + "的数据");
            return;
        }
        // Clears old weapon meshes from the bone, deactivating each before destroying it, and
        // walks backwards so the indices stay valid.
        for (int i = _playerMesh.m_weaponBone.transform.childCount - 1; i >= 0;i--) {
            _playerMesh.m_weaponBone.transform.GetChild(i).gameObject.SetActive(false);
            GameObject.DestroyImmediate(_playerMesh.m_weaponBone.transform.GetChild(i).gameObject);
        }
	    // The freestyle model wins whenever it exists; the default weapon mesh is used only when
	    // the freestyle lookup failed.
	    if (defaultDef != null && _freeItemDef == null) {
            _playerMesh.ChangeWeaponMesh(defaultDef.m_equipMesh, 0, 1, 1);
        }
        else {
            _playerMesh.ChangeWeaponMesh(_freeItemDef.m_model_id, 0, 1, 1);
        }
        foreach (Transform tran in m_character.GetComponentsInChildren<Transform>(true)) {
            tran.gameObject.layer = LayerDefault.UILayer;
        }
        foreach (Weapon wepone in m_character.GetComponentsInChildren<Weapon>(true)) {
            // Resets each weapon's scale so the new mesh matches the character's own scale.
            wepone.transform.localScale = Vector3.one;
        }
        Is_changeWeponeLayer = true;
    }

    void CreateAction(bool b) {
        if (b) {
            // After a freestyle model loads, the player's current weapon ID is shown on it.
            int ID = GameGlobalData.Instance.playerData.m_info.m_weaponeID;
            OnWeaponeChange(ID);
            ShowPrefact();
        }
    }

    void Create() {
        _model.Create();
    }

    void Destroy() {
        UIEventManager.Instance.RemoveEvent<int>(UIEventEnum.UpdateFashionModel,OnModelChange);
        UIEventManager.Instance.RemoveEvent<int>(UIEventEnum.UpdateWeaponeModel, OnWeaponeChange);
        UIEventManager.Instance.RemoveEvent(UIEventEnum.ShowFashionModel, OnDefautShow);
    }

    void SplitStringHelper(string str,out int num1,out int num2) {
        num1 = 0;
        num2 = 0;
        string[] array = str.Split(new char[] { ',' });
        if (array.Length != 2) return;
        num1 = int.Parse(array[0]);
        num2 = int.Parse(array[1]);
    }

    void OnDragModel(GameObject sender,Vector2 vec2) {
        // Does nothing until a model exists; only the first child turns.
        if (ModelPos.transform.childCount == 0) return;
        
        // Dragging to the right turns the model by -5 degrees and dragging to the left by +5,
        // while a drag with x equal to 0 changes nothing.
        if (vec2.x > 0) {
            ModelPos.transform.GetChild(0).gameObject.transform.Rotate(0, -MOVEROTATE, 0);
        }
        else if (vec2.x < 0) {
            ModelPos.transform.GetChild(0).gameObject.transform.Rotate(0, MOVEROTATE, 0);
        }

    }

    /// <summary>
    /// Clones the character the same way OnDefautShow does, but keeps the existing children and
    /// leaves the flag and layout alone, then yields for one frame.
    /// </summary>
    IEnumerator InitModel() {
        GameObject player = MainCharacter.instance.m_control.m_meshController.gameObject;
        if (player != null) {
            m_character = Object.Instantiate(player) as GameObject;
            Wing wing = m_character.GetComponentInChildren<Wing>();
            if (wing != null) {
                DestroyImmediate(wing.gameObject);
            }
            m_character.transform.parent = ModelPos.transform;
            m_character.transform.localPosition = Vector3.zero;
            m_character.transform.localRotation = Quaternion.Euler(Vector3.zero);
            m_character.transform.localScale = Vector3.one;
            foreach (Transform tran in m_character.GetComponentsInChildren<Transform>(true)) {
                tran.gameObject.layer = LayerDefault.UILayer;
            }
        }
        if(m_character != null) {
            foreach (Transform tran in m_character.GetComponentsInChildren<Transform>(true)) {
                tran.gameObject.layer = LayerDefault.UILayer;
            }
            ModelPos.GetComponent<ParticleRenderQueue>().renderQueue = 3300;
            {
                PlayerMeshControl mesh = null;
                mesh = m_character.GetComponent<PlayerMeshControl>();
                if (mesh != null) {
                    ParticleRenderQueue queue = mesh.gameObject.GetComponentInChildren<ParticleRenderQueue>();
                    if (queue != null) {
                        queue.renderQueue = 3300;
                    }
                }
            }
        }
        yield return null;
    }

    void ShowPrefact() {
        // Sets the layer named "UI" on ModelPos and on its first child through the UICommon
        // helper.
        UICommon.UICommonMethod.SetLayer(ModelPos.gameObject, LayerMask.NameToLayer("UI"));
        if (ModelPos.transform.childCount > 0) {
            UICommon.UICommonMethod.SetLayer(ModelPos.transform.GetChild(0).gameObject, LayerMask.NameToLayer("UI"));
        }
        // ModelPos itself returns to identity scale and origin; the first child then gets a fixed
        // scale of 300 in every axis and a fixed local offset, to fit the model into the panel.
        ModelPos.transform.localScale = Vector3.one;
        ModelPos.transform.localPosition = Vector3.zero;
        if (ModelPos.transform.childCount > 0) {
            Transform tra = ModelPos.transform.GetChild(0);
            tra.localScale = new Vector3(300, 300, 300);
            tra.localPosition = new Vector3(0, -346, 1000);
        }
    }

    void OnDestroy() {
        UIEventManager.Instance.RemoveEvent<int>(UIEventEnum.UpdateFashionModel, OnModelChange);
        UIEventManager.Instance.RemoveEvent<int>(UIEventEnum.UpdateWeaponeModel, OnWeaponeChange);
        UIEventManager.Instance.RemoveEvent(UIEventEnum.ShowFashionModel, OnDefautShow);
    }
}
