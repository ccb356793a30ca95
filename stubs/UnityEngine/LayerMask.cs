// Stands in for Unity's UnityEngine.LayerMask. The project's layer table is not here: Unity's
// built-in layers are named, and any other name gets the next free layer when first asked for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Serializable]
	public struct LayerMask
	{
		static readonly string[] names = new string[32];
		static LayerMask()
		{
			names[0] = "Default";
			names[1] = "TransparentFX";
			names[2] = "Ignore Raycast";
			names[4] = "Water";
			names[5] = "UI";
		}



		public static int NameToLayer(string layerName)
		{
			lock(names)
			{
				for(int i = 0; i < 32; i++)
					if(names[i] == layerName)
						return i;
				for(int i = 8; i < 32; i++)
					if(names[i] == null)
					{
						names[i] = layerName;
						return i;
					}
				return -1;
			}
		}


	}
}
