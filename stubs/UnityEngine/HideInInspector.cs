// Stand-in for Unity's engine (not rebuilt): hides a field in the inspector, with no effect here.
using System;

namespace UnityEngine
{
	public class HideInInspector : Attribute
	{
	}
}
