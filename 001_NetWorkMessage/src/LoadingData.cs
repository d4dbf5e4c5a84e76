/*
 * Exposes one int flag, isLoadingComplete, through the SingleInstance base class.
 */
using UnityEngine;
using SingleInstance;

public class LoadingData : SingleInstance.SingleInstance<LoadingData>{

	public int isLoadingComplete;

}
