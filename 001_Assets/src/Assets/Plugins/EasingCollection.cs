/*
 * Defines four serializable easing modes: none, in, out, and in-out.
 */
using UnityEngine;
using System;

	[Serializable]
	public enum EaseType
	{
		None,	
		In,	
		Out,
		InOut	
	}
