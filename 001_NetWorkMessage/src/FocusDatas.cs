/*
 * Loads the focus-target config for one scene ID: the comma-separated m_targetid becomes focusIds
 * with empty parts skipped, and the show and focus ranges are copied.
 */
using UnityEngine;
using System.Collections.Generic;

public class FocusDatas{
	
	public Change_targetDef def;
	public int sceneId;

	public List<int> focusIds;
	public int showArea;
	public int focusArea;

	public FocusDatas(int id){
		sceneId = id;

		def = Change_targetDefManager.Instance.GetDataByID(id);
		focusIds = new List<int>();
		// With no config, focusIds stays empty and both ranges stay 0; showArea is set only when
		// m_targetid is non-empty.
		if(def != null){
			if(!string.IsNullOrEmpty(def.m_targetid)){
				string[] strs = def.m_targetid.Split(',');
				for(int i = 0;i < strs.Length ; i ++){
					if(!string.IsNullOrEmpty(strs[i])){
						focusIds.Add(int.Parse(strs[i]));
					}
				}
				showArea = def.m_target_area;
			}
			focusArea = def.m_role_area;
		}
	}
}
