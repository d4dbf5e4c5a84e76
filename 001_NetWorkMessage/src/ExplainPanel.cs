/*
 * Builds a panel's help text once, at Start, by joining nine localised strings in order and
 * putting the result in the InfoText label. ShowPanel only activates the GameObject and leaves the
 * text alone.
 */
using UnityEngine;
using System;
using SingleInstance;
using LitJson;

public class ExplainPanel : MonoBehaviour {
	private UILabel _infoText;

	// Use this for initialization
	void Start () {

		_infoText = transform.Find("InfoText").GetComponent<UILabel> ();

		String info = LanguageManager.Instance.GetValueById((int)TextIdEnum.LINGSHIEXPLAIN1);
		info += LanguageManager.Instance.GetValueById((int)TextIdEnum.LINGSHIEXPLAIN2);
		info += LanguageManager.Instance.GetValueById((int)TextIdEnum.LINGSHIEXPLAIN3);
		info += LanguageManager.Instance.GetValueById((int)TextIdEnum.LINGSHIEXPLAIN4);
		info += LanguageManager.Instance.GetValueById((int)TextIdEnum.LINGSHIEXPLAIN5);
		info += LanguageManager.Instance.GetValueById((int)TextIdEnum.LINGSHIEXPLAIN6);
		info += LanguageManager.Instance.GetValueById((int)TextIdEnum.LINGSHIEXPLAIN7);
		info += LanguageManager.Instance.GetValueById((int)TextIdEnum.LINGSHIEXPLAIN8);
		info += LanguageManager.Instance.GetValueById((int)TextIdEnum.LINGSHIEXPLAIN9);

		// Any two-character "/n" in the joined text becomes a real newline before it reaches the
		// label.
		info = info.Replace ("/n", "\n");

		_infoText.text = info;

	}

	public void ShowPanel() {
		this.gameObject.SetActive (true);
	}
}
