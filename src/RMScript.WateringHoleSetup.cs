/*
 * Builds the Watering Hole map's setup pieces: a size table scaled by the largest team, a two-team
 * placement on opposite edges followed by starting units and resource constraints, and terrain
 * chosen with a few extra sets and then laid down as land with low hills.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    private void setWateringHoleMapSizeArray(int maxTeam)
    {
        float scale = 1.0f;
        // A maxTeam outside 1–4 leaves the scale at 1.0, so the base sizes are used unchanged.
        switch (maxTeam)
        {
            case 1: scale = wateringHoleMapSizeScaleTeamOfOne;
                break;
            case 2: scale = wateringHoleMapSizeScaleTeamOfTwo;
                break;
            case 3: scale = wateringHoleMapSizeScaleTeamOfThree;
                break;
            case 4: scale = wateringHoleMapSizeScaleTeamOfFour;
                break;
        }

        // Entries run small, medium, large, huge; the int cast truncates, so a base of 201 with
        // scale 1.25 gives 251, not 251.25.
        this.mapSizeArray = new int[4] {
                (int)(this.wateringHoleMapSizeBaseSmall * scale),
                (int)(this.wateringHoleMapSizeBaseMedium * scale),
                (int)(this.wateringHoleMapSizeBaseLarge * scale),
                (int)(this.wateringHoleMapSizeBaseHuge * scale) };
    }

    private void placeMapPlayersWateringHole(int settingFormation, int settingMapSize, RMScript.mapLoaderGameModeTypes gameMode)
    {
        RandomMap.SetTeamSpacingModifier(1.0f);
        RandomMap.SetPlacementTeam(0);
        RandomMap.PlacePlayersLine(0.1f, 0.15f, 0.1f, 0.85f, 0.0f, 0.0f);

        RandomMap.SetPlacementTeam(1);
        // Each coordinate is one minus team 0's, so team 1 mirrors team 0 through the map centre.
        RandomMap.PlacePlayersLine(0.9f, 0.85f, 0.9f, 0.15f, 0.0f, 0.0f);

        // Runs after both teams are placed so the units use the positions just set.
        this.PlaceStartingUnits();

        this.createStartingResourceConstraints(7, RMScript.cStartingResourcesGoldVsStone);
    }

    private void setWateringHoleMapTerrain()
    {
        List<string> includedTerrain = new List<string>() { "Persian Rock", "Celtic Shore", "Celtic Valley" };
        this.GetRandomTerrain(false, includedTerrain);

        // AI is not great at navigating around wide inland lakes, use fine, but low-amplitude changes in elevation to limit their depth
        RandomMap.SetMapElevationParameters(ElevationType.ELEVATION_NONE, 0.01f, /* num hills */ 7, 0.5f, 6.0f);

        RandomMap.InitializeAsLandWithMix(baseMix, 5.0f, 0);

        RandomMap.SetMapType("grass");
        
        RandomMap.SetMapType("land");
    }
}
