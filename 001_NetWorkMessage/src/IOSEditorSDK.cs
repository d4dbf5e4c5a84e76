/*
 * Adapter that only overrides LoginMode to return 1; every other hook keeps the base behaviour.
 */
using SingleInstance;
using ProtoNetWorkMessage;
using GameSpace;
using UnityEngine;

public class IOSEditorSDK : IOSSDKBase
{

		public IOSEditorSDK()
			: base()
		{
		
		}

        public override int LoginMode()
        {
            return 1;
        }
	
}
