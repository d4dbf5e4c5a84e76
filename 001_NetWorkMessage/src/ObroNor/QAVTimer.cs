/*
 * Singleton Unity component that runs callbacks on coroutines. Timers without an id fire once and
 * cannot be cancelled. Timers with a nonzero id repeat until stopped and are tracked in mTimerMap
 * so they can be stopped or replaced.
 */
using System;
using System.Collections;
using UnityEngine;

namespace ObroNor {
	public class QAVTimer : MonoBehaviour
	{
		/// <summary>
		/// Maps each nonzero timer id to its running Coroutine.
		/// </summary>
		private Hashtable mTimerMap = new Hashtable();

		private static QAVTimer sInstance;
		private static readonly object sLock = new object();
		public static QAVTimer GetInstance()
		{
			if (sInstance == null)
			{
				lock (sLock)
				{
					if (sInstance == null)
					{
						GameObject obj = new GameObject("ObroNor_QAVTimer");
						sInstance = obj.AddComponent<QAVTimer>();
					}
				}
			}

			return sInstance;
		}

		public void StartTimer(float time, QAVTimerCallback endFunction)
		{
			StartCoroutine(EndTimerOnce(endFunction, time)); 
		} 

		public void StartTimer(int timerid, float time, QAVTimerCallback endFunction)
		{
			// An id of 0 selects the untracked one-shot timer.
			if (timerid == 0)
			{
				StartTimer(time, endFunction);
				return;
			}
			// Starting an id that is already running replaces it rather than adding a second loop.
			StopTimer(timerid);
			mTimerMap[timerid] = StartCoroutine(EndTimerInterval(endFunction, time));
		}

		public void StopTimer(int timerid)
		{
			if (mTimerMap.Contains(timerid))
			{
				StopCoroutine(mTimerMap[timerid] as Coroutine);
				mTimerMap.Remove(timerid);
			}
		}

		IEnumerator EndTimerOnce(QAVTimerCallback endFunction, float time)
		{
			yield return new WaitForSeconds(time);
			endFunction();
		}

		/// <summary>
		/// Fires every `time` seconds until stopped; with time 2 the callback runs at 2, 4, 6
		/// seconds and so on.
		/// </summary>
		IEnumerator EndTimerInterval(QAVTimerCallback endFunction, float time)
		{
			while (true)
			{
				yield return new WaitForSeconds(time);
				endFunction();
			}
		}
	};
}
