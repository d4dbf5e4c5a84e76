using UnityEngine;

/// <summary>
/// Start and Update are empty; all behaviour comes from GameUnitBaseInfo.
/// </summary>
public class UIDataInfoBase : GameUnitBaseInfo {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
