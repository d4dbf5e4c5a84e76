/*
 * Empty data type used as UILoading's panel data parameter.
 */
using UnityEngine;

public class UILoadingData : UIDataInfoBase
{
    
}
