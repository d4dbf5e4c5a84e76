using UnityEngine;

/// <summary>
/// 小米android渠道
/// </summary>
public class AndXmSdkManager : SDKInterface
{

    /// <summary>
    /// Overrides nothing, so every call falls through to the base no-ops.
    /// </summary>
    public AndXmSdkManager()
    {

    }

}
