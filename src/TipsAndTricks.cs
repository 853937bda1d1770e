/*
 * An asset holding a serializable list of tip texts, which Play hands to CanvasLoading.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TipElement
{
	public string tipContent;
}

public class TipsAndTricks : ScriptableObject
{
	public List<TipElement> listTipsAndTricks = new List<TipElement>();
}
