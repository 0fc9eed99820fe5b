/*
 * Works out start positions for players on a random map and passes them to the RandomMap placement
 * calls. PlacePlayersInFormation chooses a layout. Most team layouts build a PlayerPlacementHelper
 * from a map centre and a normal, then give setUpTeamStaggered or setUpTeamTFormation one
 * front-line midpoint per team, a direction toward the centre and a direction along the team line,
 * and that method places each member according to team size. Distances for the preset layouts come
 * from per-team-size rows of distance tables, with 5 added per map-size step before
 * XTilesToFraction converts them. The Core_ helpers map a civ name to an index in parallel civ
 * arrays and build prefixed unit and building type names, falling back to index 0 or to "INVALID"
 * when data is missing.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Places team 1 and team 0 each along a straight line of length lineLength, centred on points
    /// one normal away from (xLocMid, zLocMid) on opposite sides. The normal must be non-zero
    /// because its length is used as a divisor. RandomMap.PlacePlayersLine receives the two
    /// endpoints of each line along with the distance and spacing variation values.
    /// </summary>
    private void placeMapPlayersLinear(float xLocMid, float zLocMid, float xNormal, float zNormal, float lineLength, float spacingModifier, float distVariation, float spacingVariation)
    {
        // Team 1's line is centred at centre plus normal and team 0's at centre minus normal, so
        // the two centres are 2 × normal apart. For example, centre (0.5, 0.5) and normal (0.25,
        // 0.25) give (0.75, 0.75) and (0.25, 0.25).
        float xTeamOneMidpoint = xLocMid + xNormal;
        float zTeamOneMidpoint = zLocMid + zNormal;

        float xTeamTwoMidpoint = xLocMid - xNormal;
        float zTeamTwoMidpoint = zLocMid - zNormal;

        // Get the perpendicular which will be the team's line (team one is to the left)
        float xTeamLine = (float)Math.Sqrt((xNormal * xNormal) + (zNormal * zNormal));
        // Dividing by the normal's length makes (xTeamNormal, zTeamNormal) a unit vector a quarter
        // turn from the normal. For normal (0.25, 0.25) the length is about 0.354 and the unit
        // vector is about (0.707, -0.707).
        float xTeamNormal = zNormal / xTeamLine;
        float zTeamNormal = -xNormal / xTeamLine;

        // This is set once, before either team is placed, so both lines use the same spacing
        // modifier.
        RandomMap.SetTeamSpacingModifier(spacingModifier);
        int teamID = 1; // start with team one
        // A team whose first player is -1 is skipped, and nothing is placed for it.
        if (RandomMap.GetFirstPlayerOnTeam(teamID) != -1)
        {
            RandomMap.SetPlacementTeam(teamID);
            // The endpoints are the midpoint plus and minus half of lineLength along the unit
            // perpendicular. With lineLength 0.5 and the example above, team 1's line runs from
            // about (0.927, 0.573) to (0.573, 0.927).
            RandomMap.PlacePlayersLine(xTeamOneMidpoint + (xTeamNormal * lineLength / 2f), zTeamOneMidpoint + (zTeamNormal * lineLength / 2f), xTeamOneMidpoint + (-xTeamNormal * lineLength / 2f), zTeamOneMidpoint + (-zTeamNormal * lineLength / 2f), distVariation, spacingVariation);
        }
        // teamID is 1 at this point, so the toggle sets it to 0 and the second block places team 0
        // on the opposite line.
        if (teamID == 0)
        {
            teamID = 1;
        }
        else
        {
            teamID = 0;
        }
        if (RandomMap.GetFirstPlayerOnTeam(teamID) != -1)
        {
            RandomMap.SetPlacementTeam(teamID);
            // These endpoints match team 1's, shifted by -2 × normal, so the two lines are
            // parallel and of equal length.
            RandomMap.PlacePlayersLine(xTeamTwoMidpoint + (xTeamNormal * lineLength / 2f), zTeamTwoMidpoint + (zTeamNormal * lineLength / 2f), xTeamTwoMidpoint + (-xTeamNormal * lineLength / 2f), zTeamTwoMidpoint + (-zTeamNormal * lineLength / 2f), distVariation, spacingVariation);
        }
    }

    // Places Teams up North and Down South respectively and and not-too-spread staggered scheme
    private void placeMapPlayersNorthSouthKingsAndVassals(int settingMapSize)
    {
        // Place team one at location
        int mapAdjustedDist = (5 * settingMapSize);
        // The table row is team size minus one, so a team of n players reads row n - 1, and team 0
        // must have at least one player for the index to be valid.
        int index = RandomMap.GetNumberPlayersOnTeam(0) - 1;
        // The helper's normal is (n, n), where n = 0.5/√0.5 × (√0.5 - f) = 0.5 - 0.7071·f. Here f
        // is XTilesToFraction of column 3 plus twice the map-size distance. A larger f shrinks n;
        // for example, f = 0.1 gives n ≈ 0.429.
        PlayerPlacementHelper placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(staggeredDistTable[index, 3] + (mapAdjustedDist * 2))), 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(staggeredDistTable[index, 3] + (mapAdjustedDist * 2))));
        // Team 0 takes the helper's team-two front-line midpoint with a negated front-to-back
        // distance. Columns 0, 1 and 2 give front-line length, back-line length and depth.
        // favorFront is true and twoParallel is false, so a pair stands one behind the other.
        setUpTeamStaggered(0, placementHelper.xTeamTwoFrontLineMidpoint, placementHelper.zTeamTwoFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(staggeredDistTable[index, 0] + mapAdjustedDist), RandomMap.XTilesToFraction(staggeredDistTable[index, 1] + mapAdjustedDist), -RandomMap.XTilesToFraction(staggeredDistTable[index, 2] + mapAdjustedDist), true, defaultStaggeredOrder, false);
        // Placement stops after team 0 when team 1 has no players, so the second table lookup
        // never uses row -1.
        if (RandomMap.GetFirstPlayerOnTeam(1) == -1)
        {
            return;
        }

        // Team 1 reads its own row, so teams of different sizes get their own depths and line
        // lengths.
        index = RandomMap.GetNumberPlayersOnTeam(1) - 1;
        // Place team two at location far away
        placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(staggeredDistTable[index, 3] + (mapAdjustedDist * 2))), 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(staggeredDistTable[index, 3] + (mapAdjustedDist * 2))));
        // Team 1 uses the team-one midpoint and a positive depth, mirroring team 0's call.
        setUpTeamStaggered(1, placementHelper.xTeamOneFrontLineMidpoint, placementHelper.zTeamOneFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(staggeredDistTable[index, 0] + mapAdjustedDist), RandomMap.XTilesToFraction(staggeredDistTable[index, 1] + mapAdjustedDist), RandomMap.XTilesToFraction(staggeredDistTable[index, 2] + mapAdjustedDist), true, defaultStaggeredOrder, false);
    }

    // Places Teams on opposing sides and not-too-spread staggered scheme
    private void placeMapPlayersEastWestKingsAndVassals(int settingMapSize)
    {
        // Place team one at location
        int mapAdjustedDist = (5 * settingMapSize);
        int index = RandomMap.GetNumberPlayersOnTeam(0) - 1;
        // This matches the north–south layout except that the helper's normal is (n, -n), which
        // turns the axis between the teams by a quarter turn.
        PlayerPlacementHelper placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(staggeredDistTable[index, 3] + (mapAdjustedDist * 2))), -0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(staggeredDistTable[index, 3] + (mapAdjustedDist * 2))));
        // As in the north–south case, team 0 gets the team-two midpoint and a negated depth.
        setUpTeamStaggered(0, placementHelper.xTeamTwoFrontLineMidpoint, placementHelper.zTeamTwoFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(staggeredDistTable[index, 0] + mapAdjustedDist), RandomMap.XTilesToFraction(staggeredDistTable[index, 1] + mapAdjustedDist), -RandomMap.XTilesToFraction(staggeredDistTable[index, 2] + mapAdjustedDist), true, defaultStaggeredOrder, false);
        if (RandomMap.GetFirstPlayerOnTeam(1) == -1)
        {
            return;
        }

        index = RandomMap.GetNumberPlayersOnTeam(1) - 1;
        // Place team two at location far away
        placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(staggeredDistTable[index, 3] + (mapAdjustedDist * 2))), -0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(staggeredDistTable[index, 3] + (mapAdjustedDist * 2))));
        setUpTeamStaggered(1, placementHelper.xTeamOneFrontLineMidpoint, placementHelper.zTeamOneFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(staggeredDistTable[index, 0] + mapAdjustedDist), RandomMap.XTilesToFraction(staggeredDistTable[index, 1] + mapAdjustedDist), RandomMap.XTilesToFraction(staggeredDistTable[index, 2] + mapAdjustedDist), true, defaultStaggeredOrder, false);
    }

    // Places Teams North and South with a wide and long frontline force.
    private void placeMapPlayersNorthSouthFrontline(int settingMapSize)
    {
        // Place team one at location
        int mapAdjustedDist = (5 * settingMapSize);
        int index = RandomMap.GetNumberPlayersOnTeam(0) - 1;
        // Frontline layouts read frontlineDistTable and add three times the map-size distance for
        // the helper's offset, so f grows faster with map size than in the staggered layouts.
        PlayerPlacementHelper placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(frontlineDistTable[index, 3] + (mapAdjustedDist * 3))), 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(frontlineDistTable[index, 3] + (mapAdjustedDist * 3))));
        // favorFront is false here, so a trio becomes two players at the back and one at the front
        // midpoint, and a pair still stands one behind the other.
        setUpTeamStaggered(0, placementHelper.xTeamTwoFrontLineMidpoint, placementHelper.zTeamTwoFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(frontlineDistTable[index, 0] + mapAdjustedDist), RandomMap.XTilesToFraction(frontlineDistTable[index, 1] + mapAdjustedDist), -RandomMap.XTilesToFraction(frontlineDistTable[index, 2] + mapAdjustedDist), false, defaultStaggeredOrder, false);
        if (RandomMap.GetFirstPlayerOnTeam(1) == -1)
        {
            return;
        }

        index = RandomMap.GetNumberPlayersOnTeam(1) - 1;
        // Place team two at location far away
        placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(frontlineDistTable[index, 3] + (mapAdjustedDist * 3))), 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(frontlineDistTable[index, 3] + (mapAdjustedDist * 3))));
        setUpTeamStaggered(1, placementHelper.xTeamOneFrontLineMidpoint, placementHelper.zTeamOneFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(frontlineDistTable[index, 0] + mapAdjustedDist), RandomMap.XTilesToFraction(frontlineDistTable[index, 1] + mapAdjustedDist), RandomMap.XTilesToFraction(frontlineDistTable[index, 2] + mapAdjustedDist), false, defaultStaggeredOrder, false);
    }
    // Places Teams East and West with a wide and long frontline force.
    private void placeMapPlayersEastWestFrontline(int settingMapSize)
    {
        // Place team one at location
        int mapAdjustedDist = (5 * settingMapSize);
        int index = RandomMap.GetNumberPlayersOnTeam(0) - 1;
        PlayerPlacementHelper placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(frontlineDistTable[index, 3] + (mapAdjustedDist * 3))), -0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(frontlineDistTable[index, 3] + (mapAdjustedDist * 3))));
        // Only this layout subtracts 5 from the column-2 value before converting, which makes the
        // front-to-back depth smaller than the table value plus the map-size distance.
        setUpTeamStaggered(0, placementHelper.xTeamTwoFrontLineMidpoint, placementHelper.zTeamTwoFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(frontlineDistTable[index, 0] + mapAdjustedDist), RandomMap.XTilesToFraction(frontlineDistTable[index, 1] + mapAdjustedDist), -RandomMap.XTilesToFraction(frontlineDistTable[index, 2] + mapAdjustedDist - 5), false, defaultStaggeredOrder, false);
        if (RandomMap.GetFirstPlayerOnTeam(1) == -1)
        {
            return;
        }

        index = RandomMap.GetNumberPlayersOnTeam(1) - 1;
        // Place team two at location far away
        placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(frontlineDistTable[index, 3] + (mapAdjustedDist * 3))), -0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(frontlineDistTable[index, 3] + (mapAdjustedDist * 3))));
        // The same 5 is subtracted for team 1, so both teams' depths are reduced alike.
        setUpTeamStaggered(1, placementHelper.xTeamOneFrontLineMidpoint, placementHelper.zTeamOneFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(frontlineDistTable[index, 0] + mapAdjustedDist), RandomMap.XTilesToFraction(frontlineDistTable[index, 1] + mapAdjustedDist), RandomMap.XTilesToFraction(frontlineDistTable[index, 2] + mapAdjustedDist - 5), false, defaultStaggeredOrder, false);
    }

    // Places Teams North and South with the biggest force next to each other on one line and supporting the slight second. 
    private void placeMapPlayersNorthSouthTFormation(int settingMapSize)
    {
        // Place team one at location
        int mapAdjustedDist = (5 * settingMapSize);
        int index = RandomMap.GetNumberPlayersOnTeam(0) - 1;
        // T-formation layouts use column 2 for the helper's distance and columns 0 and 1 for
        // front-line length and depth; no back-line length is passed.
        PlayerPlacementHelper placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(tFormationDistTable[index, 2] + (mapAdjustedDist * 2))), 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(tFormationDistTable[index, 2] + (mapAdjustedDist * 2))));
        // twoParallel is true, so a pair stands side by side at half depth rather than one behind
        // the other.
        setUpTeamTFormation(0, placementHelper.xTeamTwoFrontLineMidpoint, placementHelper.zTeamTwoFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(tFormationDistTable[index, 0] + mapAdjustedDist), -RandomMap.XTilesToFraction(tFormationDistTable[index, 1] + mapAdjustedDist), defaultStaggeredOrder, true);
        if (RandomMap.GetFirstPlayerOnTeam(1) == -1)
        {
            return;
        }

        index = RandomMap.GetNumberPlayersOnTeam(1) - 1;
        // Place team two at location far away
        placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(tFormationDistTable[index, 2] + (mapAdjustedDist * 2))), 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(tFormationDistTable[index, 2] + (mapAdjustedDist * 2))));
        setUpTeamTFormation(1, placementHelper.xTeamOneFrontLineMidpoint, placementHelper.zTeamOneFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(tFormationDistTable[index, 0] + mapAdjustedDist), RandomMap.XTilesToFraction(tFormationDistTable[index, 1] + mapAdjustedDist), defaultStaggeredOrder, true);
    }

    // Places Teams on opposing sides with the biggest force next to each other on one line and supporting the slight second. 
    private void placeMapPlayersEastWestTFormation(int settingMapSize)
    {
        // Place team one at location
        int mapAdjustedDist = (5 * settingMapSize);
        int index = RandomMap.GetNumberPlayersOnTeam(0) - 1;
        // This matches the north–south T layout, with the helper's normal (n, -n).
        PlayerPlacementHelper placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(tFormationDistTable[index, 2] + (mapAdjustedDist * 2))), -0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(tFormationDistTable[index, 2] + (mapAdjustedDist * 2))));
        setUpTeamTFormation(0, placementHelper.xTeamTwoFrontLineMidpoint, placementHelper.zTeamTwoFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(tFormationDistTable[index, 0] + mapAdjustedDist), -RandomMap.XTilesToFraction(tFormationDistTable[index, 1] + mapAdjustedDist), defaultStaggeredOrder, true);
        if (RandomMap.GetFirstPlayerOnTeam(1) == -1)
        {
            return;
        }

        index = RandomMap.GetNumberPlayersOnTeam(1) - 1;
        // Place team two at location far away
        placementHelper = new PlayerPlacementHelper(0.5f, 0.5f, 0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(tFormationDistTable[index, 2] + (mapAdjustedDist * 2))), -0.5f / (float)Math.Sqrt(0.5) * ((float)Math.Sqrt(0.5) - RandomMap.XTilesToFraction(tFormationDistTable[index, 2] + (mapAdjustedDist * 2))));
        setUpTeamTFormation(1, placementHelper.xTeamOneFrontLineMidpoint, placementHelper.zTeamOneFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, RandomMap.XTilesToFraction(tFormationDistTable[index, 0] + mapAdjustedDist), RandomMap.XTilesToFraction(tFormationDistTable[index, 1] + mapAdjustedDist), defaultStaggeredOrder, true);
    }

    // Places Teams in a staggered scheme by diagonals. favorFront makes front players more reinforced. Player X positions determined by teamOffsets. 
    private void placeMapPlayersStaggered(float xLocMid, float zLocMid, float xNormal, float zNormal, float frontLineLength, float backLineLength, float frontToBackLength, bool favorFront, int[] teamOneOffsets, int[] teamTwoOffsets, bool twoParallel)
    {
        // The helper is built directly from the caller's centre and normal, with no table lookup
        // or map-size adjustment. teamOneOffsets and teamTwoOffsets let each team order its
        // members differently.
        PlayerPlacementHelper placementHelper = new PlayerPlacementHelper(xLocMid, zLocMid, xNormal, zNormal);
        // Team 1 is placed first at the team-one midpoint with the depth as given. Team 0 follows
        // at the team-two midpoint with the depth negated, mirroring team 1.
        int teamID = 1; // start with team one
        if (RandomMap.GetFirstPlayerOnTeam(teamID) != -1)
        {
            setUpTeamStaggered(teamID, placementHelper.xTeamOneFrontLineMidpoint, placementHelper.zTeamOneFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, frontLineLength, backLineLength, frontToBackLength, favorFront, teamOneOffsets, twoParallel);
        }
        // As in placeMapPlayersLinear, teamID is 1 here, so the second block handles team 0.
        if (teamID == 0)
        {
            teamID = 1;
        }
        else
        {
            teamID = 0;
        }
        if (RandomMap.GetFirstPlayerOnTeam(teamID) != -1)
        {
            setUpTeamStaggered(teamID, placementHelper.xTeamTwoFrontLineMidpoint, placementHelper.zTeamTwoFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, frontLineLength, backLineLength, -frontToBackLength, favorFront, teamTwoOffsets, twoParallel);
        }
    }

    // Places Teams in a T formation
    private void placeMapPlayersTFormation(float xLocMid, float zLocMid, float xNormal, float zNormal, float frontLineLength, float frontToBackLength, int[] teamOneOffsets, int[] teamTwoOffsets)
    {
        // twoParallel is passed as true for both teams, so a two-player team always stands side by
        // side.
        PlayerPlacementHelper placementHelper = new PlayerPlacementHelper(xLocMid, zLocMid, xNormal, zNormal);
        int teamID = 1; // start with team one
        if (RandomMap.GetFirstPlayerOnTeam(teamID) != -1)
        {
            setUpTeamTFormation(teamID, placementHelper.xTeamOneFrontLineMidpoint, placementHelper.zTeamOneFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, frontLineLength, frontToBackLength, teamOneOffsets, true);
        }
        if (teamID == 0)
        {
            teamID = 1;
        }
        else
        {
            teamID = 0;
        }
        if (RandomMap.GetFirstPlayerOnTeam(teamID) != -1)
        {
            setUpTeamTFormation(teamID, placementHelper.xTeamTwoFrontLineMidpoint, placementHelper.zTeamTwoFrontLineMidpoint, placementHelper.xNormalizedCenter, placementHelper.zNormalizedCenter, placementHelper.xNormalizedTeamLine, placementHelper.zNormalizedTeamLine, frontLineLength, -frontToBackLength, teamTwoOffsets, true);
        }
    }

    // Determines each player's placement positions in a staggered manner and calls the Player Placement function.
    private void setUpTeamStaggered(int teamID, float xFrontLineMidpoint, float zFrontLineMidpoint, float xNormalizedCenter, float zNormalizedCenter, float xNormalizedTeamLine, float zNormalizedTeamLine, float frontLineLength, float backLineLength, float frontToBackLength, bool favorFront, int[] playerOffsets, bool twoParallel)
    {
        // Each position combines the front-line midpoint, a depth along the centre direction
        // (frontToBackLength, whose sign picks the side) and an offset along the team line.
        // SetPlacementTeam is called before any PlacePlayer call for this team.
        RandomMap.SetPlacementTeam(teamID);
        int teamSize = RandomMap.GetNumberPlayersOnTeam(teamID);
        int firstPlayer = RandomMap.GetFirstPlayerOnTeam(teamID);
        // Players 1 to cNumberPlayers - 1 are scanned in order, so listPlayers holds the team's
        // members by ascending ID, and player 0 is never included.
        List<int> listPlayers = new List<int>();
        for(int p = 1; p < cNumberPlayers; p++)
        {
            if (RandomMap.GetPlayerTeam(p) == teamID)
            {
                listPlayers.Add(p);
            }
        }
        // playerOffsets[k] is the index into listPlayers of the member placed in slot k, so each
        // entry must be below the team size. For example, offsets {1, 0} swap a pair's positions.
        switch (teamSize)
        {
            case 2: 
                // With twoParallel, both players stand at half depth, a third of the front-line
                // length (favorFront) or back-line length to each side of the midpoint. Otherwise
                // offsets[1] takes the front midpoint and offsets[0] stands a full depth behind
                // it. A front length of 0.3 puts the parallel pair 0.1 to each side, 0.2 apart.
                if (twoParallel)
                    {
                        if (favorFront)
                        {
                            RandomMap.PlacePlayer(listPlayers[playerOffsets[0]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength / 2f) + (xNormalizedTeamLine * frontLineLength / 3f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength / 2f) + (zNormalizedTeamLine * frontLineLength / 3f));
                            RandomMap.PlacePlayer(listPlayers[playerOffsets[1]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength / 2f) - (xNormalizedTeamLine * frontLineLength / 3f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength / 2f) - (zNormalizedTeamLine * frontLineLength / 3f));
                        }
                        else
                        {
                            RandomMap.PlacePlayer(listPlayers[playerOffsets[0]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength / 2f) + (xNormalizedTeamLine * backLineLength / 3f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength / 2f) + (zNormalizedTeamLine * backLineLength / 3f));
                            RandomMap.PlacePlayer(listPlayers[playerOffsets[1]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength / 2f) - (xNormalizedTeamLine * backLineLength / 3f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength / 2f) - (zNormalizedTeamLine * backLineLength / 3f));
                        }
                    }
                    else
                    {
                        RandomMap.PlacePlayer(listPlayers[playerOffsets[1]], xFrontLineMidpoint, zFrontLineMidpoint);
                        RandomMap.PlacePlayer(listPlayers[playerOffsets[0]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength));
                    }
                break;
            case 3:
                // With favorFront, one player stands at full depth on the centre line and two
                // stand on the front line, half the front length to each side. Without it, two
                // stand at full depth half the back length to each side and one stands at the
                // front midpoint.
                if(favorFront)
                {
                    RandomMap.PlacePlayer(listPlayers[playerOffsets[0]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength));
                    RandomMap.PlacePlayer(listPlayers[playerOffsets[1]], xFrontLineMidpoint + (xNormalizedTeamLine * frontLineLength / 2f), zFrontLineMidpoint + (zNormalizedTeamLine * frontLineLength / 2f));
                    RandomMap.PlacePlayer(listPlayers[playerOffsets[2]], xFrontLineMidpoint - (xNormalizedTeamLine * frontLineLength / 2f), zFrontLineMidpoint - (zNormalizedTeamLine * frontLineLength / 2f));
                } else
                {
                    RandomMap.PlacePlayer(listPlayers[playerOffsets[0]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength) + (xNormalizedTeamLine * backLineLength / 2f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength) + (zNormalizedTeamLine * backLineLength / 2f));
                    RandomMap.PlacePlayer(listPlayers[playerOffsets[1]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength) - (xNormalizedTeamLine * backLineLength / 2f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength) - (zNormalizedTeamLine * backLineLength / 2f));
                    RandomMap.PlacePlayer(listPlayers[playerOffsets[2]], xFrontLineMidpoint, zFrontLineMidpoint);
                }
                break;
            case 4: // Outside two are favored
                // offsets[0] and offsets[1] stand at full depth on the minus and plus sides, half
                // the back length out. offsets[2] and offsets[3] stand on the front line, half the
                // front length out. With back length 0.2 and front length 0.3, the back pair sits
                // 0.1 out and the front pair 0.15 out.
                RandomMap.PlacePlayer(listPlayers[playerOffsets[0]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength) - (xNormalizedTeamLine * backLineLength / 2f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength) - (zNormalizedTeamLine * backLineLength / 2f));
                RandomMap.PlacePlayer(listPlayers[playerOffsets[1]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength) + (xNormalizedTeamLine * backLineLength / 2f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength) + (zNormalizedTeamLine * backLineLength / 2f));
                RandomMap.PlacePlayer(listPlayers[playerOffsets[2]], xFrontLineMidpoint + (xNormalizedTeamLine * frontLineLength / 2f), zFrontLineMidpoint + (zNormalizedTeamLine * frontLineLength / 2f));
                RandomMap.PlacePlayer(listPlayers[playerOffsets[3]], xFrontLineMidpoint - (xNormalizedTeamLine * frontLineLength / 2f), zFrontLineMidpoint - (zNormalizedTeamLine * frontLineLength / 2f));
                break;
            case 1:
            default:
                // Single players and any team above four reach this case. Only firstPlayer is
                // placed, at half depth, and playerOffsets is not read.
                RandomMap.PlacePlayer(firstPlayer, xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength / 2f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength / 2f));
                break;
        }
    }

    // Determines each player's placement positions in a T-formation manner and calls the Player Placement function.
    private void setUpTeamTFormation(int teamID, float xFrontLineMidpoint, float zFrontLineMidpoint, float xNormalizedCenter, float zNormalizedCenter, float xNormalizedTeamLine, float zNormalizedTeamLine, float frontLineLength, float frontToBackLength, int[] playerOffsets, bool twoParallel)
    {
        // Builds the same ascending member list as setUpTeamStaggered and gives playerOffsets the
        // same slot meaning, but uses no back line. Players stand on the front line or at full
        // depth behind its midpoint, except the side-by-side pair, which stands at half depth.
        RandomMap.SetPlacementTeam(teamID);
        int teamSize = RandomMap.GetNumberPlayersOnTeam(teamID);
        int firstPlayer = RandomMap.GetFirstPlayerOnTeam(teamID);
        List<int> listPlayers = new List<int>();

        for (int p = 1; p < cNumberPlayers; p++)
        {
            if (RandomMap.GetPlayerTeam(p) == teamID)
            {
                listPlayers.Add(p);
            }
        }

        switch (teamSize)
        {
            case 2: 
                if(twoParallel)
                {
                    // These are the same positions as the favorFront parallel pair in
                    // setUpTeamStaggered: half depth, a third of the front length to each side.
                    RandomMap.PlacePlayer(listPlayers[playerOffsets[0]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength / 2f) + (xNormalizedTeamLine * frontLineLength / 3f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength / 2f) + (zNormalizedTeamLine * frontLineLength / 3f));
                    RandomMap.PlacePlayer(listPlayers[playerOffsets[1]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength / 2f) - (xNormalizedTeamLine * frontLineLength / 3f), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength / 2f) - (zNormalizedTeamLine * frontLineLength / 3f));
                }
                else
                {
                    // offsets[1] takes the front midpoint and offsets[0] stands a full depth
                    // behind it.
                    RandomMap.PlacePlayer(listPlayers[playerOffsets[1]], xFrontLineMidpoint, zFrontLineMidpoint);
                    RandomMap.PlacePlayer(listPlayers[playerOffsets[0]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength));
                }
                break;
            case 3: 
                // One player stands a full depth behind the midpoint and two stand on the front
                // line half the front length out, the same positions as the staggered favorFront
                // trio.
                RandomMap.PlacePlayer(listPlayers[playerOffsets[0]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength));
                RandomMap.PlacePlayer(listPlayers[playerOffsets[1]], xFrontLineMidpoint + (xNormalizedTeamLine * frontLineLength / 2f), zFrontLineMidpoint + (zNormalizedTeamLine * frontLineLength / 2f));
                RandomMap.PlacePlayer(listPlayers[playerOffsets[2]], xFrontLineMidpoint - (xNormalizedTeamLine * frontLineLength / 2f), zFrontLineMidpoint - (zNormalizedTeamLine * frontLineLength / 2f));
                break;
            case 4: // Outside two are favored
                // Three players share the front line (its centre and half the front length to each
                // side), and offsets[0] stands a full depth behind the centre, giving the T shape.
                RandomMap.PlacePlayer(listPlayers[playerOffsets[0]], xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength));
                RandomMap.PlacePlayer(listPlayers[playerOffsets[1]], xFrontLineMidpoint, zFrontLineMidpoint);
                RandomMap.PlacePlayer(listPlayers[playerOffsets[2]], xFrontLineMidpoint + (xNormalizedTeamLine * frontLineLength / 2f), zFrontLineMidpoint + (zNormalizedTeamLine * frontLineLength / 2f));
                RandomMap.PlacePlayer(listPlayers[playerOffsets[3]], xFrontLineMidpoint - (xNormalizedTeamLine * frontLineLength / 2f), zFrontLineMidpoint - (zNormalizedTeamLine * frontLineLength / 2f));
                break;
            case 1:
            default:
                // Unlike setUpTeamStaggered, a lone player, or the first player of a team above
                // four, is placed at full depth rather than half.
                RandomMap.PlacePlayer(firstPlayer, xFrontLineMidpoint + (xNormalizedCenter * frontToBackLength), zFrontLineMidpoint + (zNormalizedCenter * frontToBackLength));
                break;
        }
    }

    ///////////////////////////////// RM Script Event --Helper Functions-- ///////////////////////////
    #region RM Script Event Helper Functions
    private string Core_GetCivPrefix(string strCompareCiv)
    {
        // Looks up the civ name in m_CivNameArray and returns the entry at the same index of
        // m_CivPrefixArray, so the two arrays must be parallel. LastIndexOf means a duplicated
        // name resolves to its last position.
        int CivIndex = Array.LastIndexOf(m_CivNameArray, strCompareCiv);

        // An unknown name falls back to index 0, so the caller gets the first civ's prefix rather
        // than an error.
        if (CivIndex < 0)
        {
            RandomMap.Info("UtilsCH Core_GetCivPrefix: Invalid CivArrayIndex... Forcing to Value 0");
            CivIndex = 0;
        }

        string strReturnCivPrefix;

        strReturnCivPrefix = m_CivPrefixArray[CivIndex];

        // Every call logs the input name, the index used and the returned prefix.
        RandomMap.Info("UtilsCH Core_GetCivPrefix: strCompareCiv [" + strCompareCiv + "][" + CivIndex + "][" + strReturnCivPrefix + "]");

        return strReturnCivPrefix;
    }

    /// <summary>
    /// Returns a prefixed unit type for the player's civ. The unit's sub-type must equal the
    /// production type of the civ factory with the given SubType, and its MinAge must lie in
    /// [nMinAge, nMaxAge]; one match is picked at random when several qualify. With no match, it
    /// retries with lower or wider age bounds. It returns "INVALID" if nothing is found or if the
    /// civ's unit or factory list is null.
    /// </summary>
    private string Core_GetCivUnitBySubType(int PlayerID, FactorySubType SubType, int nMinAge, int nMaxAge)
    {
        // Ages are clamped first: nMinAge is raised to at least 1, then lowered to nMaxAge if it
        // is above it, so (0, 3) becomes (1, 3) and (4, 2) becomes (2, 2).
        if (nMinAge < 1)
        {
            RandomMap.Info("UtilsCH Core_GetCivUnitBySubType: Invalid nMinAge... Forcing to Value 1");
            nMinAge = 1;
        }

        if (nMinAge > nMaxAge)
        {
            RandomMap.Info("UtilsCH Core_GetCivUnitBySubType: Invalid nMinAge... Forcing to Value nMaxAge");
            nMinAge = nMaxAge;
        }

        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        // This is the same name-to-index lookup as in Core_GetCivPrefix, with index 0 used for an
        // unknown civ.
        int CivIndex = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);

        if (CivIndex < 0)
        {
            RandomMap.Info("UtilsCH Core_GetCivUnitBySubType: Invalid CivArrayIndex... Forcing to Value 0");
            CivIndex = 0;
        }

        string strReturnUnitType = "INVALID";

        // Both per-civ lists are required; a null entry returns "INVALID" before the summary line
        // is logged.
        if (m_MILITARY_UNITS[CivIndex] == null)
        {
            RandomMap.Info("UtilsCH Core_GetCivUnitBySubType: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivIndex + "]");
            return strReturnUnitType;
        }

        if (m_MILITARY_FACTORIES[CivIndex] == null)
        {
            RandomMap.Info("UtilsCH Core_GetCivUnitBySubType: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex[" + CivIndex + "]");
            return strReturnUnitType;
        }

        int TechUnitCollectionSize;

        List<string> LstCivTechs = new List<string>();
        // The factory is found by its own SubType, and its UnitProductionType becomes the key for
        // the unit search, so the chosen unit depends on the factory entry.
        FactorySubType FactorySubTypeFound = m_MILITARY_FACTORIES[CivIndex].Find(f => f.SubType == SubType).UnitProductionType;
        // All unit TechInfo's are keyed by SubType so much match up!
        foreach (UnitTechInfo LocalTech in m_MILITARY_UNITS[CivIndex])
        {
            if (LocalTech.SubType == FactorySubTypeFound)
            {
                // Only MinAge is tested against the range; a unit with MinAge 2 matches (2, 4) but
                // not (3, 4).
                if ((LocalTech.MinAge >= nMinAge) && (LocalTech.MinAge <= nMaxAge))
                {
                    // The civ prefix is prepended, the same value Core_GetCivPrefix returns for
                    // this index.
                    string TempTechCivType = (m_CivPrefixArray[CivIndex] + LocalTech.UnitType);
                    LstCivTechs.Add(TempTechCivType);
                }
            }
        }

        TechUnitCollectionSize = LstCivTechs.Count;
        if (TechUnitCollectionSize > 0)
        {
            // RandInt with bounds 0 and Count - 1 picks one entry from the candidate list.
            strReturnUnitType = LstCivTechs[RandomMap.RandInt(0, TechUnitCollectionSize - 1)];
        }
        else
        {
            // A single-age request above age 1 steps down one age at a time, and any other request
            // that is not already (1, 4) widens to (1, 4). For example, (3, 3) with no match tries
            // (2, 2), then (1, 1), then (1, 4). If (1, 4) also finds nothing, neither branch
            // applies, "INVALID" is returned and the recursion ends. Each level logs its own line.
            if ((nMinAge == nMaxAge) && (nMinAge > 1))
            {
                // Fall back to downgrades if needed
                strReturnUnitType = Core_GetCivUnitBySubType(PlayerID, SubType, (nMinAge - 1), (nMinAge - 1));
            }
            else if ((nMinAge != 1) || (nMaxAge != 4))
            {
                // Fall back to any age available if needed
                strReturnUnitType = Core_GetCivUnitBySubType(PlayerID, SubType, 1, 4);
            }
        }

        // This logs the production type found and the chosen unit, after any recursive calls have
        // logged theirs.
        RandomMap.Info("UtilsCH Core_GetCivUnitBySubType: CIV[" + strPlayerCiv + "]SubType[" + FactorySubTypeFound + "] UnitType[" + strReturnUnitType + "]");
        return strReturnUnitType;
    }

    /// <summary>
    /// Resolves the player's civ to an index (0 if unknown) and passes it to the index-based
    /// overload. The extra bool argument selects that overload, since both overloads take an int
    /// first.
    /// </summary>
    private string Core_GetCivBuilding(int PlayerID, FactorySubType SubType)
    {
        string strPlayerCiv = RandomMap.GetPlayerCiv(PlayerID);
        int CivIndex = Array.LastIndexOf(m_CivNameArray, strPlayerCiv);

        if (CivIndex < 0)
        {
            RandomMap.Info("UtilsCH Core_GetCivBuilding: Invalid CivArrayIndex... Forcing to Value 0");
            CivIndex = 0;
        }

        return (Core_GetCivBuilding(CivIndex, SubType, true));
    }

    /// <summary>
    /// Returns the civ prefix plus the FactoryType of the first factory in the civ's list whose
    /// SubType matches. It returns "INVALID" if the civ has no factory list, and treats a negative
    /// index as 0.
    /// </summary>
    private string Core_GetCivBuilding(int CivArrayIndex, FactorySubType SubType, bool bIsOverload)
    {
        if (CivArrayIndex < 0)
        {
            RandomMap.Info("UtilsCH Core_GetCivBuilding: Invalid CivArrayIndex... Forcing to Value 0");
            CivArrayIndex = 0;
        }

        if (m_MILITARY_FACTORIES[CivArrayIndex] == null)
        {
            RandomMap.Info("UtilsCH Core_EnableFactoryAndUnits: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return "INVALID";
        }
        return (m_CivPrefixArray[CivArrayIndex] + m_MILITARY_FACTORIES[CivArrayIndex].Find(f => f.SubType == SubType).FactoryType);
    }
    #endregion // RM Script Event Helper Functions

    // Places the players in the given formation: the team formations above, a circle of teams or of single players,
    // two facing lines, a square, or the two teams on either side of a central hill.
    private void PlacePlayersInFormation(ePlayerFormations formation, int settingMapSize)
    {
        // Unlisted formations fall to the default circular placement, which uses spacing modifier
        // 0.5 instead of eCircularFFA's 1.0. Both use 0.35 for the minimum and maximum fraction
        // and no angle variation.
        switch (formation)
        {
            case ePlayerFormations.eCircularFFA:
                placeMapPlayersCircular(1.0f, 0.35f, 0.35f, 0.0f);
                break;
            case ePlayerFormations.eSquareFFA:
                // Spectators are left out, and the remaining players keep ascending ID order,
                // which decides who gets each point on the square.
                List<int> players = new List<int>();
                for (int p = 1; p < cNumberPlayers; p++)
                {
                    if (!RandomMap.IsPlayerSpectator(p))
                        players.Add(p);
                }
                for (int i = 0; i < players.Count; i++)
                {
                    // Walk the square's edge, a quarter of it per side, starting at the south-west corner.
                    float edge = 4.0f * i / players.Count;
                    // edge runs from 0 up to just under 4. Its whole part picks one of the four
                    // sides and its fraction gives the position along that side. With 6 players, i
                    // = 2 gives edge 1.333, side 1 and along 0.333, placing the player at (0.85,
                    // 0.383).
                    float along = edge - (int)edge;
                    // Side 0 runs x from 0.15 to 0.85 at z 0.15, side 1 runs z up at x 0.85, side
                    // 2 runs back along z 0.85 and side 3 runs down x 0.15. This traces a square
                    // of side 0.7 inset 0.15 from each edge, with players at equal spacing around
                    // it; with 4 players, each sits on a corner.
                    float[] x = { 0.15f + 0.7f * along, 0.85f, 0.85f - 0.7f * along, 0.15f };
                    float[] z = { 0.15f, 0.15f + 0.7f * along, 0.85f, 0.85f - 0.7f * along };
                    RandomMap.PlacePlayer(players[i], x[(int)edge], z[(int)edge]);
                }
                break;
            case ePlayerFormations.eLinearNEtoSW:
                placeMapPlayersLinear(0.5f, 0.5f, 0.25f, 0.25f, 0.5f, 0.7f, 0.0f, 0.0f);
                break;
            case ePlayerFormations.eLinearNWtoSE:
                // Flipping the normal's x to -0.25 moves team 1 to (0.25, 0.75) and team 0 to
                // (0.75, 0.25).
                placeMapPlayersLinear(0.5f, 0.5f, -0.25f, 0.25f, 0.5f, 0.7f, 0.0f, 0.0f);
                break;
            case ePlayerFormations.eKingsVassalsNorthToSouth:
                placeMapPlayersNorthSouthKingsAndVassals(settingMapSize);
                break;
            case ePlayerFormations.eKingsVassalsEastToWest:
                placeMapPlayersEastWestKingsAndVassals(settingMapSize);
                break;
            case ePlayerFormations.eFrontlineNorthToSouth:
                placeMapPlayersNorthSouthFrontline(settingMapSize);
                break;
            case ePlayerFormations.eFrontlineEastToWest:
                placeMapPlayersEastWestFrontline(settingMapSize);
                break;
            case ePlayerFormations.eTFormationNorthToSouth:
                placeMapPlayersNorthSouthTFormation(settingMapSize);
                break;
            case ePlayerFormations.eTFormationEastToWest:
                placeMapPlayersEastWestTFormation(settingMapSize);
                break;
            case ePlayerFormations.eKingOfTheHill:
                // Both teams share spacing modifier 0.7 and radius 0.38. Team 0 gets section
                // 0.625–0.875 and team 1 gets 0.125–0.375, two ranges of width 0.25 whose starts
                // differ by 0.5. Each team's team and section are set just before its own
                // PlacePlayersCircular call.
                RandomMap.SetTeamSpacingModifier(0.7f);
                RandomMap.SetPlacementTeam(0);
                RandomMap.SetPlacementSection(0.625f, 0.875f);
                RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);
                RandomMap.SetPlacementTeam(1);
                RandomMap.SetPlacementSection(0.125f, 0.375f);
                RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);
                break;
            default:
                placeMapPlayersCircular(0.5f, 0.35f, 0.35f, 0.0f);
                break;
        }
    }

    /// <summary>
    /// Sets the team spacing modifier before the circular placement call. eCircularFFA and the
    /// default formation use it, each with its own spacing value.
    /// </summary>
    private void placeMapPlayersCircular(float spacingModifier, float minFraction, float maxFraction, float angleVariation)
    {
        RandomMap.SetTeamSpacingModifier(spacingModifier);
        RandomMap.PlacePlayersCircular(minFraction, maxFraction, angleVariation);
    }
}
