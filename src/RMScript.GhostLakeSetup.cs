/*
 * Derives the Ghost Lake map dimensions for each size setting from the largest team size, sets
 * players in a tight central ring with their starting units and resource spacing, and picks a
 * random terrain mix that seeds the land and its elevation noise. setGhostLakeMapSizeArray writes
 * the shared mapSizeArray field, while the other two methods work through RandomMap's static
 * placement and terrain calls.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
  private void setGhostLakeMapSizeArray(int maxTeam)
  {
    // Stays 1 for any maxTeam other than 1 to 4, so the base sizes are then used unscaled.
    float ghostLakeMapSizeScaleTeam = 1f;

    switch (maxTeam)
    {
      case 1:
        ghostLakeMapSizeScaleTeam = ghostLakeMapSizeScaleTeamOfOne;
        break;
      case 2:
        ghostLakeMapSizeScaleTeam = ghostLakeMapSizeScaleTeamOfTwo;
        break;
      case 3:
        ghostLakeMapSizeScaleTeam = ghostLakeMapSizeScaleTeamOfThree;
        break;
      case 4:
        ghostLakeMapSizeScaleTeam = ghostLakeMapSizeScaleTeamOfFour;
        break;
    }

    // Entries are ordered small, medium, large, huge; the int cast truncates, so a base of 201
    // with a scale of 1.1 gives 221.
    mapSizeArray = new int[] { (int)(ghostLakeMapSizeBaseSmall * ghostLakeMapSizeScaleTeam),
                               (int)(ghostLakeMapSizeBaseMedium * ghostLakeMapSizeScaleTeam),
                               (int)(ghostLakeMapSizeBaseLarge * ghostLakeMapSizeScaleTeam),
                               (int)(ghostLakeMapSizeBaseHuge * ghostLakeMapSizeScaleTeam) };
  }

  private void placeMapPlayersGhostLake(int settingFormation, int settingMapSize, mapLoaderGameModeTypes gameMode)
  {
    RandomMap.SetTeamSpacingModifier(0.88f);                                    // a little closer than usual
    RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);                         // form circle in middle with players a little close together
    this.PlaceStartingUnits();                                              // place starting trees, stones, etc
    this.createStartingResourceConstraints(7f, cStartingResourcesGoldVsStone);  // wood constrained to 7 average distance, gold/stone lopsidedness to 14
  }

  private void setGhostLakeMapTerrain()
  {
    List<string> avoidTerrains = new List<string> { "Northern Tundra", "Celtic Alps" }; // Do not pick these terrains on randomizers
    
    this.GetRandomTerrain(false, avoidTerrains);
    
    RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_FBM, 0.01f, 7, 0.5f, 6.0f);
    // Reads baseMix only after GetRandomTerrain has run.
    RandomMap.InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);
    RandomMap.SetMapType("grass");
    RandomMap.SetMapType("land");
  }
}
