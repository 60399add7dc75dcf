// Stand-in for Unity's engine (not rebuilt): runs a script in the editor, with no effect here.
using System;

namespace UnityEngine
{
	public class ExecuteInEditMode : Attribute
	{
	}
}
