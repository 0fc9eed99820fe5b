using System.Collections.Generic;

public partial class RMScript : RandomMap {
	private void setAcropolisMapSizeArray(int maxTeam) {
		//Work out map sizes - sizes need to be worked out for each team size seperately.
		float sizeFactor=1;
		switch(maxTeam)
		{
			//Team of 1
			case 1:
				sizeFactor=acropolisMapSizeScaleTeamOfOne;
				break;
			//Team of 2
			case 2:
				sizeFactor=acropolisMapSizeScaleTeamOfTwo;
				break;
			//Team of 3
			case 3:
				sizeFactor=acropolisMapSizeScaleTeamOfThree;
				break;
			//Team of 4
			case 4:
				sizeFactor=acropolisMapSizeScaleTeamOfFour;
				break;
		}
		mapSizeArray=new int[]{(int)(acropolisMapSizeBaseSmall*sizeFactor),
			(int)(acropolisMapSizeBaseMedium*sizeFactor),
			(int)(acropolisMapSizeBaseLarge*sizeFactor),
			(int)(acropolisMapSizeBaseHuge*sizeFactor)};
	}

	private void setAcropolisMapTerrain() {
		//Set general terrain
		List<string> terrains=new List<string>(new string[]{"Greek Coast", "Greek Isles", "Greek Rocky", "Greek Inland"});
		GetRandomTerrain(false, terrains);

		//Set map elevation parameters
		RMScript.SetMapElevationParameters(ElevationType.ELEVATION_BUMPS, 0.01f, 7, 0.5f, 8.0f);

		//Intialise the map to grass
		RMScript.InitializeAsLandWithMix(baseMix, 5, 0);
		RMScript.SetMapType("grass");
		RMScript.SetMapType("land");
		RMScript.SetMapType("water"); 			
		RMScript.SetMapType("AIFishingUseful");

	}
}
