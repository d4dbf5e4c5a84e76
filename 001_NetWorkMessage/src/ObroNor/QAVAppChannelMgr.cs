/*
 * Creates one process-wide manager on first use, with double-checked locking, and stores the
 * native handle fetched when it is created. The two setters pass that handle and their argument to
 * native functions and return the native int result. A manager built with the public constructor
 * keeps a zero handle.
 */
using System;

namespace ObroNor {
    public class QAVAppChannelMgr : ITMGAppChannelMgr  
    {
	    private System.IntPtr mNativeObj;
	    public QAVAppChannelMgr(){
		    this.mNativeObj = System.IntPtr.Zero;
	    }
	
	    //----------------------------
	
	    private static QAVAppChannelMgr sInstance = null;
	    private static readonly Object sLock = new Object();
	
	    public static QAVAppChannelMgr GetInstance()
	    {
		    if ( sInstance == null )
		    {
			    lock( sLock )	
			    {
				    if ( sInstance == null )
				    {				
					    sInstance = new QAVAppChannelMgr();
					    sInstance.mNativeObj = QAVNative.QAVSDK_AppChannelMgr_GetInstance();
				    }
			    }
		    }
		    return sInstance;
	    }
	
	    public override int SetIMChannelType(int type)
	    {
		    return QAVNative.QAVSDK_AppChannelMgr_SetIMChannelType(mNativeObj, type);
	    }
	
	    public override int SetTestEnv(bool test)
	    {
		    return QAVNative.QAVSDK_AppChannelMgr_SetTestEnv(mNativeObj, test);
	    }
    }
}
