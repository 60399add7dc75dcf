// Stand-in for Unity's engine (not rebuilt): an inspector heading, with no effect here.
using System;

namespace UnityEngine
{
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}
}
