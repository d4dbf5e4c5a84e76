/*
 * Adds no overrides, so every SDK call keeps the base class behaviour.
 */
using UnityEngine;

public class IOS185SDKManager : SDKInterface {

	public IOS185SDKManager()
	{


	}
}
