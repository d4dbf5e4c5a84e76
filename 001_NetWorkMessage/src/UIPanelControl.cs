/*
 * Control type pairing UIControlBase with the Message and Bg kinds, adding nothing else.
 */
using UnityEngine;
using UnityCommon;
using System.Xml.Serialization;

public enum UIPanelControlType
{
    Message,
    Bg
}

public class UIPanelControl : UIControlBase<UIPanelControl, UIPanelControlType>
{
}
