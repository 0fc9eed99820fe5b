/*
 * Builds the Baseline map's setup. It scales the four map sizes by how many players the largest
 * team has, places players in the chosen formation with their areas and starting-resource
 * constraints, and starts a ridged land terrain from a random terrain mix.
 */
using Vector = RMScript.Vector<float>;
using InfluenceSegment = RMScript.InfluenceSegment;
using PlayerFormations = RMScript.ePlayerFormations;
using MapMineSizes = RMScript.mapMineSizes;
using MapLoaderMapTypes = RMScript.mapLoaderMapTypes;
using QuadrantPlacement = RMScript.QuadrantPlacement;

/// <summary>
/// The primary class for the Baseline AI map type.
/// </summary>
public partial class RMScript : RandomMap
{
    #region methods

    void setBaselineMapSizeArray(int maxTeam)
    {
        // Stays 1.0 when maxTeam is not 1 to 4, so any other team size gets the unscaled base
        // sizes.
        float baselineMapSizeScale = 1.0f;
        switch (maxTeam)
        {
            case 1:
                baselineMapSizeScale = baselineMapSizeScaleTeamOfOne;
                break;
            case 2:
                baselineMapSizeScale = baselineMapSizeScaleTeamOfTwo;
                break;
            case 3:
                baselineMapSizeScale = baselineMapSizeScaleTeamOfThree;
                break;
            case 4:
                baselineMapSizeScale = baselineMapSizeScaleTeamOfFour;
                break;
            default:
                break;
        }

        // The entries go small, medium, large, huge, and the int cast truncates each one. For
        // example, a base of 200 with a scale of 1.15 gives 230, and 1.155 would give 231.
        mapSizeArray = new int[] { (int)(baselineMapSizeBaseSmall * baselineMapSizeScale), (int)(baselineMapSizeBaseMedium * baselineMapSizeScale),
            (int)(baselineMapSizeBaseLarge * baselineMapSizeScale), (int)(baselineMapSizeBaseHuge * baselineMapSizeScale) };
    }

    void placeMapPlayersBaseline(PlayerFormations settingFormation, int settingMapSize)
    {
        PlacePlayersInFormation(settingFormation, settingMapSize);
        // Player areas are built with 100 as a size argument, after the formation has fixed the
        // player locations.
        CreatePlayerAreas(mClassPlayer, 100, false);

        createStartingResourceConstraints(7f, 14.0f);
    }


    void setBaselineMapTerrain()
    {
        // With true and a null list, the terrain is picked with no restricting list; the Black
        // Forest setup passes false and its own list instead.
        GetRandomTerrain(true, null);

        // Terrain
        SetMapElevationParameters(ElevationType.ELEVATION_RIDGE, 0.02f, 7, 0.5f, 8.0f);
        InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);

        // Map info
        SetMapType("grass");
        SetMapType("land");
    }

    #endregion // methods
}
