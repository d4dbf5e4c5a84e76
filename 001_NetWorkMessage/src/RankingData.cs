/*
 * Holds state for one ranking list: its entries, an active flag, two integers and a timer, all
 * read and written through plain properties with no checks.
 */
using UnityEngine;
using System.Collections.Generic;

public class RankingData
{
	private List<RankingListData>	m_list;
	private bool					m_active;			// ランキング有効フラグ
	private int						m_number;
	private int						m_ranking;			// ランキング順位表示用
	private bool					m_isUpdate;
	/// <summary>
	/// Stays null until a caller assigns it through timer.
	/// </summary>
	private Timer					m_timer;

	public RankingData()
	{
		m_list = new List<RankingListData> ();
		// A new instance reports isUpdate as true until a caller clears it.
		m_isUpdate = true;
	}

	public List<RankingListData> data
	{
		// Returns the internal list itself, so changes a caller makes alter this object's
		// contents.
		get	{ return m_list; }
	}

	public bool activeSelf
	{
		get		{ return m_active; }
		set		{ m_active = value; }
	}

	public int number
	{
		get		{ return m_number; }
		set		{ m_number = value; }
	}

	public int ranking
	{
		get		{ return m_ranking; }
		set		{ m_ranking = value; }
	}

	public bool isUpdate
	{
		get		{ return m_isUpdate; }
		set		{ m_isUpdate = value; }
	}

	public Timer timer
	{
		get		{ return m_timer; }
		set		{ m_timer = value; }
	}
}
