/*
 * Holds the user's game settings. Both the constructor and ClearData reset every field to its
 * default.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
	public class PropertyData
	{
		public double ErasePopupTime;
		public bool StopAtEnemy;
		public bool StopAtAllEvent;
		public bool TutorialPlay;
		public bool FullScreen;
		public bool FreeWill;
		public bool FreeWillCanSelect;
		public float BGMVolume;
		public float SEVolume;
		public bool[] Archive;
		/// <summary>
		/// When this is true, MenuScreen warps the mouse pointer onto the selected entry.
		/// </summary>
		public bool MouseTuibi;
		public int ScreenType;

		public PropertyData()
		{
			ClearData();
		}

		public void ClearData()
		{
			ErasePopupTime = 6000;
			StopAtAllEvent = true;
			StopAtEnemy = true;
			TutorialPlay = true;
			BGMVolume = 0.8f;
			SEVolume = 1.0f;
			// Each call allocates a fresh array in which all 256 flags are false.
			Archive = new bool[256];
			FreeWillCanSelect = false; FreeWill = false; FullScreen = false;
			MouseTuibi = true;
			ScreenType = 2;
		}
		
	}
}
