/*
 * Builds terrain features as Area objects and wraps the engine trigger API in named helper
 * methods. createRiver builds one water area and then calls createShallow for each shallow
 * segment. createOasis puts water and a forest on one spot, while createIslands and createPath
 * create many small areas in loops. The CreateTrigger overloads all end in the seven-argument
 * version, which creates the trigger and sets its flags. Each condition or effect helper adds one
 * engine entry by its display name and then sets parameters by string key. Those helpers take no
 * trigger id, so they depend on running after CreateTrigger.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Builds one river area from its influence segments and then one shallow per shallow segment,
    /// all sharing the river's name as a prefix.
    /// </summary>
    private void createRiver(List<Constraint> constraints, string waterName, float minFraction, float maxFraction, string waterTypeName,
                            float height, float coherence, int smoothDistance, float xLocFraction, float zLocFraction,
                            List<InfluenceSegment> riverSegments, List<InfluenceSegment> shallowSegments, float shallowHeight)
    {
        Area wFS = new Area(waterName);
        wFS.SetSize(minFraction, maxFraction);
        wFS.SetWaterType(waterTypeName);
        wFS.SetBaseHeight(height);
        wFS.SetMinBlobs(0);
        wFS.SetMaxBlobs(0);
        wFS.SetMinBlobDistance(5.0f);
        wFS.SetMaxBlobDistance(10.0f);
        // Both fractions must be non-negative for a location to be set; passing -1 for either one
        // leaves the area without a fixed location.
        if (xLocFraction >= 0.0f && zLocFraction >= 0.0f)
            wFS.SetLocation(xLocFraction, zLocFraction);
        wFS.SetCoherence(coherence);
        wFS.SetSmoothDistance(smoothDistance);
        wFS.SetWarnFailure(false);

        // A null segment list or null constraint list is allowed and simply adds nothing to the
        // area.
        if (riverSegments != null)
        {
            foreach (InfluenceSegment segment in riverSegments)
                wFS.AddInfluenceSegment(segment.xFraction1, segment.zFraction1, segment.xFraction2, segment.zFraction2);
        }
        if (constraints != null)
        {
            foreach (Constraint constraint in constraints)
                wFS.AddConstraint(constraint);
        }

        // Build it.
        wFS.Build();

        // Shallows are created only after the river has been built, each as a separate area of its
        // own; a null list creates none.
        if (shallowSegments != null)
        {
            int index = 0;
            foreach (InfluenceSegment segment in shallowSegments)
                createShallow(waterName + " Shallow" + index++, 0.035f, 0.045f, 0.9f, shallowHeight, segment);
        }
    }

    /// <summary>
    /// Builds one shallow area located at the segment's first endpoint, with the whole segment as
    /// its influence, so it stretches toward the second endpoint.
    /// </summary>
    private void createShallow(string shallowName, float minFraction, float maxFraction, float coherence, float height,
                                InfluenceSegment segment)
    {
        Area tt = new Area(shallowName);
        tt.SetSize(minFraction, maxFraction);
        tt.SetCoherence(coherence);
        tt.SetSmoothDistance(5);
        tt.SetLocation(segment.xFraction1, segment.zFraction1);
        tt.SetBaseHeight(height);
        // With ELEVATION_NONE and a relative height, shallowHeight is applied with a 10.0 edge
        // falloff and a height blend of 2 instead of a noise profile.
        tt.SetElevationType(ElevationType.ELEVATION_NONE);
        tt.SetElevationEdgeFalloffDist(10.0f);
        tt.SetElevationRelative(true);
        tt.SetHeightBlend(2);
        tt.SetWarnFailure(false);
        tt.AddInfluenceSegment(segment.xFraction1, segment.zFraction1, segment.xFraction2, segment.zFraction2);
        // Shallows join mClassHill, so any constraint written against that class applies to them
        // as well.
        tt.AddToClass(mClassHill);

        // Build it.
        tt.Build();
    }

    /// <summary>
    /// Defines up to desiredIslandCount island areas named islandName plus an index (for example
    /// Island0, Island1). All of them share the same size, height, mix, noise, influence and
    /// constraint settings.
    /// </summary>
    private void createIslands(List<Constraint> constraints, string islandName, int desiredIslandCount,
                                float minFraction, float maxFraction, float baseHeight, string mixName, float coherence, int smoothDistance, int heightBlend,
                                ElevationType elevationType, float noiseFreq, int noiseOctaves, float noisePersistence, float noiseVariation, float noiseBias,
                                float xLocFraction, float zLocFraction, List<InfluencePoint> influencePoints = null, List<InfluenceSegment> influenceSegments = null, buildTerrainSettings buildSettings = buildTerrainSettings.eBuildIndividual)
    {
        // Counts build failures in a row; every success resets it, and it is used only in
        // eBuildIndividual mode.
        int failureCount = 0;
        for (int i = 0; i < desiredIslandCount; i++)
        {
            Area areaD = new Area(islandName + i);
            areaD.SetSize(minFraction, maxFraction);
            areaD.SetBaseHeight(baseHeight);
            areaD.SetMix(mixName);
            // This follows the same rule as createRiver. Because the location fractions are
            // shared, every island gets the same location whenever it is set.
            if (xLocFraction >= 0.0f && zLocFraction >= 0.0f)
                areaD.SetLocation(xLocFraction, zLocFraction);
            areaD.SetElevationType(elevationType);
            areaD.SetElevationNoiseParams(noiseFreq, noiseOctaves, noisePersistence, noiseVariation, noiseBias);
            areaD.SetCoherence(coherence);
            areaD.SetSmoothDistance(smoothDistance);
            areaD.AddToClass(mClassIsland);
            areaD.SetHeightBlend(heightBlend);

            if (influencePoints != null)
            {
                foreach (InfluencePoint point in influencePoints)
                    areaD.AddInfluencePoint(point.xFraction, point.zFraction);
            }
            if (influenceSegments != null)
            {
                foreach (InfluenceSegment segment in influenceSegments)
                    areaD.AddInfluenceSegment(segment.xFraction1, segment.zFraction1, segment.xFraction2, segment.zFraction2);
            }
            if (constraints != null)
            {
                foreach (Constraint constraint in constraints)
                    areaD.AddConstraint(constraint);
            }

            // Build it.
            if (buildSettings == buildTerrainSettings.eBuildIndividual)
            {
                // In eBuildIndividual mode each island is built as soon as it is defined, and the
                // result feeds the failure count.
                if (areaD.Build() == false)
                {
                    failureCount++;
                    // Five failures in a row stop the loop. For example, if the builds at i = 2
                    // through 6 all fail, the loop breaks after i = 6 and later islands are never
                    // defined.
                    if (failureCount >= 5)
                        break;
                }
                else
                    failureCount = 0;
            }
        }

        // In eBuildAllAreas mode nothing was built inside the loop, and every defined area is
        // built together here. Any other setting builds nothing in this method.
        if (buildSettings == buildTerrainSettings.eBuildAllAreas)
            BuildAllAreas();
    }

    /// <summary>
    /// Places a water area and a forest on the same location fractions. Each gets an exact size,
    /// since its min and max fractions are passed as the same value.
    /// </summary>
    private void createOasis(List<Constraint> forestConstraints, string oasisName, float forestFraction, float waterFraction,
                            string forestType, string waterType, float xLocFraction, float zLocFraction)
    {
        // The water receives this new empty list, so forestConstraints restrict only the forest.
        List<Constraint> constraints = new List<Constraint>();

        // The water is defined before the forest, and both names come from oasisName with a "
        // Water" or " Forest" suffix.
        createWaterType(constraints, oasisName + " Water", 1, waterFraction, waterFraction,
                        waterType, -2.0f, 3, 5, 10.0f, 30.0f, 0.5f, 25, xLocFraction, zLocFraction);
        createForest(forestConstraints, oasisName + " Forest", 1, forestFraction, forestFraction,
                        forestType, 0.25f, 0.5f, 0.0f, 1, 1, 5.0f, 20.0f, 0.8f, 4, xLocFraction, zLocFraction, true, 4.0f, true);
    }

    /// <summary>
    /// Lays a path texture along the waypoints. Each leg between two consecutive waypoints is split
    /// into pointsPerWaypoint short areas, and each area is jittered and built at once.
    /// </summary>
    private void createPath(List<InfluencePoint> waypoints, int pointsPerWaypoint, string name, string pathTexture,
                            float minSize, float maxSize, float coherence, int smoothDistance, float randomness)
    {
        // This is the step along each leg as a fraction. For example, pointsPerWaypoint = 4 gives
        // 0.25, so the pieces run 0-0.25, 0.25-0.5, 0.5-0.75 and 0.75-1. With 0 the step is
        // infinite but the inner loop never runs.
        float fPointStep = 1.0f / pointsPerWaypoint;

        // There is one leg per consecutive pair: 3 waypoints with 4 points each give 2 legs and 8
        // areas, and fewer than 2 waypoints give none.
        for (int i = 0; i < waypoints.Count - 1; i++)
        {
            InfluenceSegment iSegment_Path = new InfluenceSegment(waypoints[i].xFraction, waypoints[i].zFraction,
                                            waypoints[i + 1].xFraction, waypoints[i + 1].zFraction);

            for (int j = 0; j < pointsPerWaypoint; j++)
            {
                float fx1, fy1;
                iSegment_Path.GetPoint(fPointStep * j, out fx1, out fy1);
                float fx2, fy2;
                iSegment_Path.GetPoint(fPointStep * (j + 1), out fx2, out fy2);

                // Each of the four coordinates gets its own RandFloat offset in [-randomness,
                // randomness]. Neighbouring pieces are therefore jittered separately and need not
                // share an endpoint, and randomness 0 keeps them exactly on the leg.
                InfluenceSegment iSegment_Minor = new InfluenceSegment(fx1 + RandFloat(-randomness, randomness), fy1 + RandFloat(-randomness, randomness),
                                                                        fx2 + RandFloat(-randomness, randomness), fy2 + RandFloat(-randomness, randomness));

                float xLoc, yLoc;
                // The area is located at the midpoint of the jittered piece and uses the piece
                // itself as its influence segment.
                iSegment_Minor.GetMidpoint(out xLoc, out yLoc);

                Area tenaru_Path = new Area(name + i.ToString() + j.ToString());
                tenaru_Path.SetCoherence(coherence);
                tenaru_Path.SetLocation(xLoc, yLoc);
                tenaru_Path.AddInfluenceSegment(iSegment_Minor.xFraction1, iSegment_Minor.zFraction1, iSegment_Minor.xFraction2, iSegment_Minor.zFraction2);

                tenaru_Path.SetSize(minSize, maxSize);
                tenaru_Path.SetTerrainType(pathTexture);
                tenaru_Path.SetWarnFailure(false);
                tenaru_Path.SetBlobParams(0, 0, 0.0f, 0.0f);
                tenaru_Path.SetSmoothDistance(smoothDistance);
                // Every piece joins mClassPath, so a constraint against that class covers the
                // whole path and not just one piece.
                tenaru_Path.AddToClass(mClassPath);

                tenaru_Path.Build();
            }
        }
    }

    /// <summary>
    /// Uses the defaults: not looping, priority 2, not negated and not OR.
    /// </summary>
    public int CreateTrigger(string name, bool isActive, bool runImmediately = false)
    {
        return CreateTrigger(name, isActive, runImmediately, false, 2, false, false);
    }
    /// <summary>
    /// Uses the same defaults as the overload above, but the caller chooses the looping flag.
    /// </summary>
    public int CreateTrigger(string name, bool isActive, bool runImmediately, bool isLooping)
    {
        return CreateTrigger(name, isActive, runImmediately, isLooping, 2, false, false);
    }
    /// <summary>
    /// Creates the trigger and then sets each flag on it. The setters take no id, so they must run
    /// straight after RandomMap.CreateTrigger and before any conditions are added.
    /// </summary>
    public int CreateTrigger(string name, bool isActive, bool runImmediately, bool isLooping, int priority, bool isNot, bool isOr)
    { 
        int id;
        id = RandomMap.CreateTrigger(name);

        RandomMap.SetTriggerActive(isActive);
        RandomMap.SetTriggerRunImmediately(runImmediately);
        RandomMap.SetTriggerLoop(isLooping);
        RandomMap.SetTriggerPriority(priority);
        RandomMap.SetTriggerNot(isNot);
        RandomMap.SetTriggerOr(isOr);
        // An OR trigger passes when any condition holds, so an Always condition would make it pass
        // every time; it is removed when isOr is set.
        if (isOr)
            RandomMap.RemoveTriggerCondition("Always");

        return id;
    }

    public void TriggerCondition_Always()
    {
        RandomMap.AddTriggerCondition("Always");
    }

    /// <summary>
    /// Uses the same "Param1" key as TriggerCondition_Timer, but this entry is "Timer ms" and the
    /// value is in milliseconds, for example 1500 for 1.5 seconds.
    /// </summary>
    public void TriggerCondition_TimerMs(float timeInMilliseconds)
    {
        RandomMap.AddTriggerCondition("Timer ms");
        RandomMap.SetTriggerConditionParamFloat("Param1", timeInMilliseconds, false);
    }

    /// <summary>
    /// strOp is a comparison string such as "&lt;", "==" or "&gt;=" (the forms used by the victory
    /// triggers), checked against dist for the two unit ids.
    /// </summary>
    public void TriggerCondition_DistanceToUnit(int srcUnitID, int dstUnitID, string strOp, float dist)
    {
        RandomMap.AddTriggerCondition("Distance to Unit");
        RandomMap.SetTriggerConditionParamUnit("SrcObject", srcUnitID, false);
        RandomMap.SetTriggerConditionParamUnit("DstObject", dstUnitID, false);
        RandomMap.SetTriggerConditionParam("Op", strOp, false);
        RandomMap.SetTriggerConditionParamFloat("Dist", dist, false);
    }

    public void TriggerCondition_DistanceToPoint()
    { }

    public void TriggerCondition_IsAlive(int unitID)
    {
        RandomMap.AddTriggerCondition("Is Alive");
        RandomMap.SetTriggerConditionParamUnit("SrcObject", unitID, false);
    }

    public void TriggerCondition_IsDead(int unitID)
    {
        RandomMap.AddTriggerCondition("Is Dead");
        RandomMap.SetTriggerConditionParamUnit("SrcObject", unitID, false);
    }

    public void TriggerCondition_VisibleToPlayer()
    { }

    public void TriggerCondition_UnitsInLOS()
    { }

    public void TriggerCondition_TechAvailable()
    { }

    public void TriggerCondition_TechResearching()
    { }

    /// <summary>
    /// All three values are plain ints, passed through unchecked under PlayerID, TechID and Status.
    /// </summary>
    public void TriggerCondition_TechStatusEquals(int playerID, int techID, int status)
    {
        RandomMap.AddTriggerCondition("Tech Status Equals");
        RandomMap.SetTriggerConditionParamInt("PlayerID", playerID, false);
        RandomMap.SetTriggerConditionParamInt("TechID", techID, false);
        RandomMap.SetTriggerConditionParamInt("Status", status, false);
    }

    /// <summary>
    /// percent is an int; for example, strOp "&gt;=" with 100 compares the unit's completion
    /// against full.
    /// </summary>
    public void TriggerCondition_PercentComplete(int unitID, string strOp, int percent)
    {
        RandomMap.AddTriggerCondition("Percent Complete");
        RandomMap.SetTriggerConditionParamUnit("SrcObject", unitID, false);
        RandomMap.SetTriggerConditionParam("Op", strOp, false);
        RandomMap.SetTriggerConditionParamInt("Percent", percent, false);
    }

    public void TriggerCondition_PercentDamaged(int unitID, string strOp, int percent)
    {
        RandomMap.AddTriggerCondition("Percent Damaged");
        RandomMap.SetTriggerConditionParamUnit("SrcObject", unitID, false);
        RandomMap.SetTriggerConditionParam("Op", strOp, false);
        RandomMap.SetTriggerConditionParamInt("Percent", percent, false);
    }

    public void TriggerCondition_AllUnitsDead()
    { }

    public void TriggerCondition_AllBuildingsDead()
    { }

    public void TriggerCondition_AllUnitsAndBuildingsDead()
    { }

    public void TriggerCondition_BuildingIsOnCursor()
    { }

    public void TriggerCondition_PlayerCurrentXp()
    { }

    public void TriggerCondition_PlayerControlsSocket()
    { }

    public void TriggerCondition_PlayerIsVisitingHomeCityOfPlayer()
    { }

    public void TriggerCondition_PlayerIsSelectingHomeCityBuilding()
    { }

    public void TriggerCondition_PlayerHasSentAHomeCityShipment()
    { }

    public void TriggerCondition_PlayerSendsAHomeCityShipment()
    { }

    public void TriggerCondition_ObjectWorked(int unitID)
    {
        RandomMap.AddTriggerCondition("Object Worked");
        RandomMap.SetTriggerConditionParamUnit("Object", unitID, false);
    }

    public void TriggerCondition_PlayerDefeated()
    { }

    public void TriggerCondition_UnitsGarrisoned()
    { }

    /// <summary>
    /// The method name is plural, but the engine entry is "Unit Selected" and takes one unit id.
    /// </summary>
    public void TriggerCondition_UnitsSelected(int unitID)
    {
        RandomMap.AddTriggerCondition("Unit Selected");
        RandomMap.SetTriggerConditionParamUnit("SrcObject", unitID, false);
    }

    public void TriggerCondition_UnitTypeSelected(string protoName)
    {
        RandomMap.AddTriggerCondition("Unit Type Selected");
        RandomMap.SetTriggerConditionParam("ProtoUnit", protoName, false);
    }

    /// <summary>
    /// Player1 and Player2 are separate keys, so the argument order matters; strStatus is sent
    /// unchanged.
    /// </summary>
    public void TriggerCondition_DiplomacyChange(int player1ID, string strStatus, int player2ID)
    {
        RandomMap.AddTriggerCondition("Diplomacy Change");
        RandomMap.SetTriggerConditionParamInt("Player1", player1ID, false);
        RandomMap.SetTriggerConditionParam("Status", strStatus, false);
        RandomMap.SetTriggerConditionParamInt("Player2", player2ID, false);
    }

    /// <summary>
    /// The owner goes under the "Player" key here, while several other helpers use "PlayerID"; each
    /// key has to follow its own engine entry.
    /// </summary>
    public void TriggerCondition_UnitsOwned(int playerID, int unitID)
    {
        RandomMap.AddTriggerCondition("Units Owned");
        RandomMap.SetTriggerConditionParamInt("Player", playerID, false);
        RandomMap.SetTriggerConditionParamUnit("SrcObject", unitID, false);
    }

    public void TriggerCondition_UnitsNotOwned(int playerID, int unitID)
    {
        RandomMap.AddTriggerCondition("Units Not Owned");
        RandomMap.SetTriggerConditionParamInt("Player", playerID, false);
        RandomMap.SetTriggerConditionParamUnit("SrcObject", unitID, false);
    }

    public void TriggerCondition_AbortCinematic()
    { }

    public void TriggerCondition_DifficultyLevel()
    { }

    public void TriggerCondition_GadgetVisible()
    { }

    public void TriggerCondition_ArmyVisibleToPlayer()
    { }

    public void TriggerCondition_ChatContains()
    { }

    public void TriggerCondition_StatValue()
    { }

    public void TriggerCondition_UnitIsGarrisonedIn()
    { }

    public void TriggerCondition_PlayerVPCount()
    { }

    /// <summary>
    /// Compares two quest variables by name, unlike TriggerCondition_QuestVarCheck, which compares
    /// one variable against an int.
    /// </summary>
    public void TriggerCondition_QuestVarCompare(string qv1, string op, string qv2)
    {
        RandomMap.AddTriggerCondition("Quest Var Compare");
        RandomMap.SetTriggerConditionParam("QuestVar", qv1, false);
        RandomMap.SetTriggerConditionParam("Op", op, false);
        RandomMap.SetTriggerConditionParam("QuestVar2", qv2, false);
    }

    public void TriggerCondition_IsMovieDonePlaying()
    { }

    /// <summary>
    /// Army helpers identify an army by its player id plus army id, and both are sent through one
    /// SetTriggerConditionParamArmy call.
    /// </summary>
    public void TriggerCondition_ArmyDistanceToUnit(int armyPlayerID, int armyID, int dstUnitID, string strOp, float dist)
    {
        RandomMap.AddTriggerCondition("Army Distance to Unit");
        RandomMap.SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
        RandomMap.SetTriggerConditionParamUnit("DstObject", dstUnitID, false);
        RandomMap.SetTriggerConditionParam("Op", strOp, false);
        RandomMap.SetTriggerConditionParamFloat("Dist", dist, false);
    }

    /// <summary>
    /// ownedPlayerID goes under the Player key, while armyPlayerID only locates the army together
    /// with armyID.
    /// </summary>
    public void TriggerCondition_ArmyOwned(int armyPlayerID, int armyID, int ownedPlayerID)
    {
        RandomMap.AddTriggerCondition("Army Owned");
        RandomMap.SetTriggerConditionParamInt("Player", ownedPlayerID, false);
        RandomMap.SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
    }

    public void TriggerCondition_ArmyIsAlive(int armyPlayerID, int armyID)
    {
        RandomMap.AddTriggerCondition("Army Is Alive");
        RandomMap.SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
    }

    public void TriggerCondition_ArmyIsDead(int armyPlayerID, int armyID)
    {
        RandomMap.AddTriggerCondition("Army Is Dead");
        RandomMap.SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
    }

    public void TriggerCondition_ArmyInLOS(int armyPlayerID, int armyID, int playerIDLOS)
    {
        RandomMap.AddTriggerCondition("Army In LOS");
        RandomMap.SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
        RandomMap.SetTriggerConditionParamInt("PlayerID", playerIDLOS, false);
    }

    /// <summary>
    /// strPos is a point written as a string, passed unparsed under DstPoint.
    /// </summary>
    public void TriggerCondition_ArmyDistanceToPoint(int armyPlayerID, int armyID, string strPos, string strOp, float dist)
    {
        RandomMap.AddTriggerCondition("Army Distance to Point");
        RandomMap.SetTriggerConditionParamArmy("SrcArmy", armyPlayerID, armyID, false);
        RandomMap.SetTriggerConditionParam("DstPoint", strPos, false);
        RandomMap.SetTriggerConditionParam("Op", strOp, false);
        RandomMap.SetTriggerConditionParamFloat("Dist", dist, false);
    }

    /// <summary>
    /// count is compared with strOp under the Count key for playerID.
    /// </summary>
    public void TriggerCondition_PlayerPopulation(int playerID, string strOp, int count)
    {
        RandomMap.AddTriggerCondition("Player Population");
        RandomMap.SetTriggerConditionParamInt("PlayerID", playerID, false);
        RandomMap.SetTriggerConditionParam("Op", strOp, false);
        RandomMap.SetTriggerConditionParamInt("Count", count, false);
    }

    public void TriggerCondition_PlayerAtPopCap(int playerID)
    {
        RandomMap.AddTriggerCondition("Player At Pop Cap");
        RandomMap.SetTriggerConditionParamInt("PlayerID", playerID, false);
    }

    /// <summary>
    /// Count is sent as a float, so fractional resource amounts can be passed.
    /// </summary>
    public void TriggerCondition_PlayerResourceCount(int playerID, string strResource, string strOp, float numResources)
    {
        RandomMap.AddTriggerCondition("Player Resource Count");
        RandomMap.SetTriggerConditionParamInt("PlayerID", playerID, false);
        RandomMap.SetTriggerConditionParam("Resource", strResource, false);
        RandomMap.SetTriggerConditionParam("Op", strOp, false);
        RandomMap.SetTriggerConditionParamFloat("Count", numResources, false);
    }

    /// <summary>
    /// The victory triggers call this with ProtoUnit names such as "AbstractTownCenter", op "=="
    /// and count 0 to detect a player who has none of that unit left.
    /// </summary>
    public void TriggerCondition_PlayerUnitCount(int playerID, string strUnit, string op, int count)
    {
        RandomMap.AddTriggerCondition("Player Unit Count");
        RandomMap.SetTriggerConditionParamInt("PlayerID", playerID, false);
        RandomMap.SetTriggerConditionParam("ProtoUnit", strUnit, false);
        RandomMap.SetTriggerConditionParam("Op", op, false);
        RandomMap.SetTriggerConditionParamInt("Count", count, false);
    }

    /// <summary>
    /// Works like TriggerCondition_PlayerUnitCount, with an extra CoopPlayerID key.
    /// </summary>
    public void TriggerCondition_PlayerUnitCountCoop(int playerID, int coopPlayerID, string strUnit, string op, int count)
    {
        RandomMap.AddTriggerCondition("Player Unit Count Coop");
        RandomMap.SetTriggerConditionParamInt("PlayerID", playerID, false);
        RandomMap.SetTriggerConditionParamInt("CoopPlayerID", coopPlayerID, false);
        RandomMap.SetTriggerConditionParam("ProtoUnit", strUnit, false);
        RandomMap.SetTriggerConditionParam("Op", op, false);
        RandomMap.SetTriggerConditionParamInt("Count", count, false);
    }

    public void TriggerCondition_PlayerIsBuilding(int playerID, string strUnit, string op, int count)
    {
        RandomMap.AddTriggerCondition("Player Is Building");
        RandomMap.SetTriggerConditionParamInt("PlayerID", playerID, false);
        RandomMap.SetTriggerConditionParam("ProtoUnit", strUnit, false);
        RandomMap.SetTriggerConditionParam("Op", op, false);
        RandomMap.SetTriggerConditionParamInt("Count", count, false);
    }

    /// <summary>
    /// Uses the "Player" key rather than "PlayerID".
    /// </summary>
    public void TriggerCondition_PlayerLevel(int playerID, string op, int level)
    {
        RandomMap.AddTriggerCondition("Player Level");
        RandomMap.SetTriggerConditionParamInt("Player", playerID, false);
        RandomMap.SetTriggerConditionParam("Op", op, false);
        RandomMap.SetTriggerConditionParamInt("Level", level, false);
    }

    public void TriggerCondition_PlayerActive(int playerID)
    {
        RandomMap.AddTriggerCondition("Player Active");
        RandomMap.SetTriggerConditionParamInt("PlayerID", playerID, false);
    }

    /// <summary>
    /// The victory triggers call this with "&lt;" and 1 as a once-only guard, paired with
    /// TriggerEffect_QuestVarSet(..., 1) in the same trigger.
    /// </summary>
    public void TriggerCondition_QuestVarCheck(string strVar, string strOp, int val)
    {
        RandomMap.AddTriggerCondition("Quest Var Check");
        RandomMap.SetTriggerConditionParam("QuestVar", strVar, false);
        RandomMap.SetTriggerConditionParam("Op", strOp, false);
        RandomMap.SetTriggerConditionParamInt("Value", val, false);
    }

    /// <summary>
    /// The time is in seconds, unlike TriggerCondition_TimerMs, although both use the "Param1" key.
    /// </summary>
    public void TriggerCondition_Timer(float timeInSeconds)
    {
        RandomMap.AddTriggerCondition("Timer");
        RandomMap.SetTriggerConditionParamFloat("Param1", timeInSeconds, false);
    }

    /// <summary>
    /// strDstObject holds a unit id sent as the DstObject unit param, and checkRadius goes under
    /// Dist.
    /// </summary>
    public void TriggerCondition_UnitsInArea(int strDstObject, int playerID, string strUnit, float checkRadius, string op, int numRequiredUnits)
    {
        RandomMap.AddTriggerCondition("Units in Area");
        RandomMap.SetTriggerConditionParamUnit("DstObject", strDstObject, false);
        RandomMap.SetTriggerConditionParamInt("Player", playerID, false);
        RandomMap.SetTriggerConditionParam("UnitType", strUnit, false);
        RandomMap.SetTriggerConditionParamFloat("Dist", checkRadius, false);
        RandomMap.SetTriggerConditionParam("Op", op, false);
        RandomMap.SetTriggerConditionParamInt("Count", numRequiredUnits, false);
    }

    /// <summary>
    /// This is the position form of the check above: the centre is a point string under DstPoint
    /// instead of a unit id.
    /// </summary>
    public void TriggerCondition_UnitsInAreaOfPosition(string strPos, int playerID, string strUnit, float checkDist, string op, int val)
    {
        RandomMap.AddTriggerCondition("Units in Area of Position");
        RandomMap.SetTriggerConditionParam("DstPoint", strPos, false);
        RandomMap.SetTriggerConditionParamInt("Player", playerID, false);
        RandomMap.SetTriggerConditionParam("UnitType", strUnit, false);
        RandomMap.SetTriggerConditionParamFloat("Dist", checkDist, false);
        RandomMap.SetTriggerConditionParam("Op", op, false);
        RandomMap.SetTriggerConditionParamInt("Count", val, false);
    }

    /// <summary>
    /// numResources is taken as an int but sent as a float Count, matching
    /// TriggerCondition_PlayerResourceCount.
    /// </summary>
    public void TriggerCondition_PlayerTributeReceived(int playerID, string strResource, string strOp, int numResources)
    {
        RandomMap.AddTriggerCondition("Player Tribute Received");
        RandomMap.SetTriggerConditionParamInt("PlayerID", playerID, false);
        RandomMap.SetTriggerConditionParam("Resource", strResource, false);
        RandomMap.SetTriggerConditionParam("Op", strOp, false);
        RandomMap.SetTriggerConditionParamFloat("Count", (float)numResources, false);
    }

    public void TriggerCondition_IsQuestComplete(int questID)
    {
        RandomMap.AddTriggerCondition("Is Quest Complete");
        RandomMap.SetTriggerConditionParamInt("QuestID", questID, false);
    }

    /// <summary>
    /// The flag is taken as a string and sent unchanged under IdleProc.
    /// </summary>
    public void TriggerEffect_SetIdleProcessing(string strBoolIdleProc)
    {
        RandomMap.AddTriggerEffect("SetIdleProcessing");
        RandomMap.SetTriggerEffectParam("IdleProc", strBoolIdleProc, false);
    }

    public void TriggerEffect_SetObscuredUnits(string strBoolObscured)
    {
        RandomMap.AddTriggerEffect("SetObsuredUnits");
        RandomMap.SetTriggerEffectParam("Obscured", strBoolObscured, false);
    }

    public void TriggerEffect_StopCurrentControlActions(int unitID)
    {
        RandomMap.AddTriggerEffect("Stop Current Control Actions");
        RandomMap.SetTriggerEffectParamInt("SrcObject", unitID, false);
    }

    /// <summary>
    /// The LoopIt and NoIdlePop options are strings, and eventTriggerID goes under EventID.
    /// </summary>
    public void TriggerEffect_SetAnimation(int unitID, string animName, int animVersion, string boolLoopIt, int eventTriggerID, string boolNoIdlePop)
    {
        RandomMap.AddTriggerEffect("Set Animation");
        RandomMap.SetTriggerEffectParamInt("SrcObject", unitID, false);
        RandomMap.SetTriggerEffectParam("AnimName", animName, false);
        RandomMap.SetTriggerEffectParamInt("AnimVersion", animVersion, false);
        RandomMap.SetTriggerEffectParam("LoopIt", boolLoopIt, false);
        RandomMap.SetTriggerEffectParamInt("EventID", eventTriggerID, false);
        RandomMap.SetTriggerEffectParam("NoIdlePop", boolNoIdlePop, false);
    }

    /// <summary>
    /// This is the army form of TriggerEffect_SetAnimation with the same keys, except that
    /// SrcObject holds the army instead of a unit id.
    /// </summary>
    public void TriggerEffect_ArmySetAnimation(int armyPlayerID, int armyID, string animName, int animVersion, string boolLoopIt, int eventTriggerID, string boolNoIdlePop)
    {
        RandomMap.AddTriggerEffect("Army Set Animation");
        RandomMap.SetTriggerEffectParamArmy("SrcObject", armyPlayerID, armyID, false);
        RandomMap.SetTriggerEffectParam("AnimName", animName, false);
        RandomMap.SetTriggerEffectParamInt("AnimVersion", animVersion, false);
        RandomMap.SetTriggerEffectParam("LoopIt", boolLoopIt, false);
        RandomMap.SetTriggerEffectParamInt("EventID", eventTriggerID, false);
        RandomMap.SetTriggerEffectParam("NoIdlePop", boolNoIdlePop, false);
    }

    public void TriggerEffect_CameraTrack()
    { }

    public void TriggerEffect_CinematicMode()
    { }

    public void TriggerEffect_ForceNonCinematicModels()
    { }

    public void TriggerEffect_ScaleFormations(float scale)
    {
        RandomMap.AddTriggerEffect("Scale Formations");
        RandomMap.SetTriggerEffectParamFloat("Scale", scale, false);
    }

    public void TriggerEffect_FakePlayerFakify()
    { }

    public void TriggerEffect_FakePlayerDeFakify()
    { }

    public void TriggerEffect_FakePlayerFakifyArmy()
    { }

    public void TriggerEffect_FakePlayerDeFakifyArmy()
    { }

    public void TriggerEffect_UserControls()
    { }

    public void TriggerEffect_ChatStatus()
    { }

    /// <summary>
    /// Flag is a string sent unchanged, and TextureRootName names the sky texture.
    /// </summary>
    public void TriggerEffect_RenderSky(string boolRenderFlag, string skyTexture)
    {
        RandomMap.AddTriggerEffect("Render Sky");
        RandomMap.SetTriggerEffectParam("Flag", boolRenderFlag, false);
        RandomMap.SetTriggerEffectParam("TextureRootName", skyTexture, false);
    }

    /// <summary>
    /// renderPercent is sent unchanged as a float; no range is enforced here.
    /// </summary>
    public void TriggerEffect_RenderSnow(float renderPercent)
    {
        RandomMap.AddTriggerEffect("Render Snow");
        RandomMap.SetTriggerEffectParamFloat("Percent", renderPercent, false);
    }

    /// <summary>
    /// Like TriggerEffect_RenderSnow, no range is enforced on renderPercent.
    /// </summary>
    public void TriggerEffect_RenderRain(float renderPercent)
    {
        RandomMap.AddTriggerEffect("Render Rain");
        RandomMap.SetTriggerEffectParamFloat("Percent", renderPercent, false);
    }

    public void TriggerEffect_CameraCut()
    { }

    public void TriggerEffect_SoundFilename()
    { }

    public void TriggerEffect_SoundPlayPaused()
    { }

    public void TriggerEffect_SoundTimer()
    { }

    public void TriggerEffect_FadeOutMusic()
    { }

    public void TriggerEffect_PlayNextMusicTrack()
    { }

    public void TriggerEffect_FadeOutAllSounds()
    { }

    public void TriggerEffect_BlockAllSounds()
    { }

    public void TriggerEffect_UnblockAllSounds()
    { }

    public void TriggerEffect_BlockAllAmbientSounds()
    { }

    public void TriggerEffect_UnblockAllAmbientSounds()
    { }

    public void TriggerEffect_MusicFilename()
    { }

    public void TriggerEffect_MusicPlay()
    { }

    public void TriggerEffect_MusicStop()
    { }

    public void TriggerEffect_SetCurrentMusicSet()
    { }

    public void TriggerEffect_PlayDialog()
    { }

    public void TriggerEffect_PlayDialogue()
    { }

    public void TriggerEffect_MusicMood()
    { }

    public void TriggerEffect_TeleportUnits()
    { }

    /// <summary>
    /// strPoint is a point string under DstPoint, strAttackMove is a string flag, and eventID goes
    /// under EventID.
    /// </summary>
    public void TriggerEffect_MoveToPoint(int unitID, string strPoint, int eventID, string strAttackMove)
    {
        RandomMap.AddTriggerEffect("Move To Point");
        RandomMap.SetTriggerEffectParamUnit("SrcObject", unitID, false);
        RandomMap.SetTriggerEffectParam("DstPoint", strPoint, false);
        RandomMap.SetTriggerEffectParamInt("EventID", eventID, false);
        RandomMap.SetTriggerEffectParam("AttackMove", strAttackMove, false);
    }

    public void TriggerEffect_UnitBuildBuilding()
    { }

    public void TriggerEffect_MoveToUnit()
    { }

    public void TriggerEffect_UnitWork()
    { }

    public void TriggerEffect_ShowBuildingDamage()
    { }

    /// <summary>
    /// Unit Garrison takes an EventID, while Unit Immediate Garrison below has none.
    /// </summary>
    public void TriggerEffect_UnitGarrison(int unitID, int targetID, int eventTriggerID)
    {
        RandomMap.AddTriggerEffect("Unit Garrison");
        RandomMap.SetTriggerEffectParamUnit("SrcObject", unitID, false);
        RandomMap.SetTriggerEffectParamUnit("DstObject", targetID, false);
        RandomMap.SetTriggerEffectParamInt("EventID", eventTriggerID, false);
    }

    public void TriggerEffect_UnitImmediateGarrison(int unitID, int targetID)
    {
        RandomMap.AddTriggerEffect("Unit Immediate Garrison");
        RandomMap.SetTriggerEffectParamUnit("SrcObject", unitID, false);
        RandomMap.SetTriggerEffectParamUnit("DstObject", targetID, false);
    }

    /// <summary>
    /// Takes only the unit id, like TriggerEffect_Kill below.
    /// </summary>
    public void TriggerEffect_Destroy(int unitID)
    {
        RandomMap.AddTriggerEffect("Destroy");
        RandomMap.SetTriggerEffectParamUnit("SrcObject", unitID, false);
    }

    public void TriggerEffect_Kill(int unitID)
    {
        RandomMap.AddTriggerEffect("Kill");
        RandomMap.SetTriggerEffectParamUnit("SrcObject", unitID, false);
    }

    /// <summary>
    /// convertToPlayerID goes under PlayerID alongside the unit id.
    /// </summary>
    public void TriggerEffect_Convert(int unitID, int convertToPlayerID)
    {
        RandomMap.AddTriggerEffect("Convert");
        RandomMap.SetTriggerEffectParamUnit("SrcObject", unitID, false);
        RandomMap.SetTriggerEffectParamInt("PlayerID", convertToPlayerID, false);
    }

    /// <summary>
    /// Takes the other trigger's id under EventID, for example the int returned by CreateTrigger.
    /// </summary>
    public void TriggerEffect_DisableTrigger(int eventTriggerID)
    {
        RandomMap.AddTriggerEffect("Disable Trigger");
        RandomMap.SetTriggerEffectParamInt("EventID", eventTriggerID, false);
    }

    /// <summary>
    /// Uses the same EventID key as TriggerEffect_DisableTrigger.
    /// </summary>
    public void TriggerEffect_ActivateTrigger(int eventTriggerID)
    {
        RandomMap.AddTriggerEffect("Activate Trigger");
        RandomMap.SetTriggerEffectParamInt("EventID", eventTriggerID, false);
    }

    public void TriggerEffect_ObjectiveDiscover()
    { }

    public void TriggerEffect_ObjectiveComplete()
    { }

    public void TriggerEffect_ObjectiveShow()
    { }

    public void TriggerEffect_ObjectiveHide()
    { }

    public void TriggerEffect_UnitSpeaking()
    { }

    /// <summary>
    /// stringID is sent as the Text param, and the timeout is an int in milliseconds.
    /// </summary>
    public void TriggerEffect_Message(string stringID, int timeoutInMilliseconds)
    {
        RandomMap.AddTriggerEffect("Message");
        RandomMap.SetTriggerEffectParam("Text", stringID, false);
        RandomMap.SetTriggerEffectParamInt("Timeout", timeoutInMilliseconds, false);
    }

    public void TriggerEffect_UnitHeading()
    { }

    public void TriggerEffect_YouWin()
    { }

    public void TriggerEffect_YouLose()
    { }

    public void TriggerEffect_CampaignDialog()
    { }

    /// <summary>
    /// fromPlayerID goes under PlayerID and stringID under Message.
    /// </summary>
    public void TriggerEffect_SendChat(int fromPlayerID, string stringID)
    {
        RandomMap.AddTriggerEffect("Send Chat");
        RandomMap.SetTriggerEffectParamInt("PlayerID", fromPlayerID, false);
        RandomMap.SetTriggerEffectParam("Message", stringID, false);
    }

    /// <summary>
    /// Shares the Message key with Send Chat but takes free text for the log.
    /// </summary>
    public void TriggerEffect_WriteToLog(string messageStr)
    {
        RandomMap.AddTriggerEffect("Write To Log");
        RandomMap.SetTriggerEffectParam("Message", messageStr, false);
    }

    public void TriggerEffect_HighlightUnits()
    { }

    public void TriggerEffect_MoveByName()
    { }

    public void TriggerEffect_ChangeUnitType()
    { }

    /// <summary>
    /// ResName is the resource name string, and Amount is an int.
    /// </summary>
    public void TriggerEffect_Tribute(int fromPlayerID, int toPlayerID, string tributeResource, int tributeAmount)
    {
        RandomMap.AddTriggerEffect("Tribute");
        RandomMap.SetTriggerEffectParamInt("FromPlayerID", fromPlayerID, false);
        RandomMap.SetTriggerEffectParamInt("ToPlayerID", toPlayerID, false);
        RandomMap.SetTriggerEffectParam("ResName", tributeResource, false);
        RandomMap.SetTriggerEffectParamInt("Amount", tributeAmount, false);
    }
}
