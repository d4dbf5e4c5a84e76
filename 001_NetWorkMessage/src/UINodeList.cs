/*
 * Keeps a scroll list whose serialized template m_node is row 0, while m_createNode holds rows 1
 * onward. CreateNode(int) grows or shrinks the list to a requested length. New rows come from a
 * stack pool or are cloned from the template. Removed rows are parked inactive in the pool for
 * reuse.
 */
using UnityEngine;
using System.Collections.Generic;

public class UINodeList<T> : MonoBehaviour where T : MonoBehaviour{
	[SerializeField]
	protected T m_node;
	[SerializeField]
	protected UIScrollView m_view;

	//长度，nonde数组
	protected List<T> m_createNode;
	private Stack<T> m_pool;
	protected bool m_isNeedDragOver;
	protected bool m_autoRef = true;
	public float m_height = 100f;
	public float m_width = 100f;
	public int m_row = 1;
    
	protected virtual void Awake(){
		m_pool = new Stack<T>();
		m_createNode = new List<T> ();
	}

	protected virtual void Start(){
		if (m_isNeedDragOver) {
			m_view.onDragFinished = DragFinish;
		}
	}

	protected virtual void OnDestroy(){
		while(m_pool.Count > 0){
			T t = m_pool.Pop();
			DestroyImmediate(t);
		}
	}

	protected T CreateNode(){
		T t = Instantiate(m_node) as T;
		return t;
	}

	protected T GetNode(){
		if(m_pool.Count > 0){		
			return m_pool.Pop();
		}
		return CreateNode();
	}

	protected void PushData(T node){
		node.gameObject.SetActive (false);
		m_pool.Push (node);
	}


	/// <summary>
	/// Unlike CreateNode(0), this destroys the created rows instead of pooling them and leaves the
	/// template as it is.
	/// </summary>
	public void Clear(){
		int _row = m_createNode.Count;
		for(int i = 0;i < _row; i++){
			T t = m_createNode[i];
			DestroyImmediate(t.gameObject);
		}
		m_createNode.Clear ();
	}

	/// <summary>
	/// Prepares the node.生成指定数量的nonde
	/// </summary>
	/// <param name="listLength">List length.</param>
	public void CreateNode(int listLength){
		int _row = listLength;

		if(_row == 0){//相当于清除
			m_node.gameObject.SetActive(false);
			for(int i = 0;i < m_createNode.Count;i++){
				PushData(m_createNode[i]);
			}
			m_createNode.Clear ();
			return;
		}else{
			m_node.gameObject.SetActive(true);
		}
	
		int _len = m_createNode.Count;
	
		// For example, a length of 4 with 1 created row gives 2 rows to add.
		int difference = _row - _len - 1;//实际生成的需要扩展的长度 预设的根底板不算
		if(difference > 0){//布局需要扩大了
			for(int i = _len + 1 ;i < _row;i++){//面板上的格子比预设的要多
				if(i == 0){
					continue;
				}
				T t = GetNode();

				t.name = m_node.name + i;//直接用底板改名字
				t.gameObject.SetActive(true);
				t.transform.parent = transform;
				t.transform.localScale = Vector3.one;

				// Grid cell: column i % m_row, row i / m_row; with m_row 1 and m_height 100, row 3
				// sits at y -300.
				t.transform.localPosition = new Vector3(i % m_row * m_width,-m_height * (i / m_row));
				m_createNode.Add(t);
			}
		
		}else if(difference < 0){
			// For example, a length of 3 with 5 created gives difference -3 and end 1, so entries
			// 4, 3 and 2 return to the pool.
			int end = _len + difference - 1;
			for(int i = _len - 1;i > end;i--){
				PushData(m_createNode[i]);
			}
			for(int i = _len - 1; i > end;i--){
				m_createNode.RemoveAt(i);
			}
		
		}
		if(m_autoRef){
			if(m_view != null){
				m_view.ResetPosition ();
			}
		}
	}
	protected virtual void DragFinish(){}

	public void ResetPosition(){
		m_view.ResetPosition ();
	}

	public void SetDragPos(int index){
		int _len = m_createNode.Count + 1;
		// Index over all rows including the template; row 2 of 4 gives 0.5.
		float amount = index * 1f / _len;
		m_view.SetDragAmount (0, amount, false);		
		m_view.SetDragAmount (0, amount, true);		
	}
}
