/*
 * Builds AI spawn camps out of map triggers, adds timed resource trades for AI players who own a
 * market, and sets up the Arabia map's size, player placement, central cliff and terrain. The
 * public camp overloads only fill in defaults and forward to one of two core builders. Each core
 * builder places a factory object (optional in the location variant), creates a deploy army and a
 * spawn army, then creates the loop, move, spawn and start triggers in a fixed order. The
 * condition, effect and activation calls take no trigger id, so where they sit relative to each
 * CreateTrigger call decides which trigger they belong to. The shared m_CurrentCampIndex goes into
 * every object, army and trigger name so that each camp's names are distinct, and it is advanced
 * once at the end of each camp.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    //Returns the spawn trigger id in case it's wanted
    public int UtilsCA_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        Area spawnArea, float nEdgeDist, float nClassDist, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount, int nPredefinedArmyID)
    {
        // The full in-area overload. It passes bForceArmy as false, so camps built through any
        // in-area overload never get the repeating move trigger.
        return Core_MakeCampInArea(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass,
            spawnArea, nEdgeDist, nClassDist, strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar, MaintainCount, nPredefinedArmyID);
    }
    /// <summary>
    /// Passes -1 as the army id, which makes the core builder create a fresh deploy army for this
    /// camp.
    /// </summary>
    public int UtilsCA_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        Area spawnArea, float nEdgeDist, float nClassDist, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount)
    {
        return Core_MakeCampInArea(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass,
            spawnArea, nEdgeDist, nClassDist, strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar, MaintainCount, -1);
    }
    /// <summary>
    /// With no quest variable and a MaintainCount of -1, the core builder adds neither the quest
    /// check nor the unit-count cap, because that cap needs a count above zero.
    /// </summary>
    public int UtilsCA_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        Area spawnArea, float nEdgeDist, float nClassDist, string strCampGrouping, float offsetX, float offsetZ, bool bRotate)
    {
        return Core_MakeCampInArea(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass,
            spawnArea, nEdgeDist, nClassDist, strCampGrouping, offsetX, offsetZ, bRotate, null, -1, -1);
    }
    /// <summary>
    /// Leaves out the guard grouping: a null grouping name, zero offsets and no rotation mean no
    /// grouping is placed.
    /// </summary>
    public int UtilsCA_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        Area spawnArea, float nEdgeDist, float nClassDist, string strReqQuestVar, int MaintainCount)
    {
        return Core_MakeCampInArea(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass,
            spawnArea, nEdgeDist, nClassDist, null, 0f, 0f, false, strReqQuestVar, MaintainCount, -1);
    }
    /// <summary>
    /// The shortest in-area form: no grouping, no quest check, no unit cap and a newly created
    /// army.
    /// </summary>
    public int UtilsCA_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        Area spawnArea, float nEdgeDist, float nClassDist)
    {
        return Core_MakeCampInArea(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass,
            spawnArea, nEdgeDist, nClassDist, null, 0f, 0f, false, null, -1, -1);
    }

    //Returns the spawn trigger id in case it's wanted
    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount, List<Constraint> factoryConstraints,
        float minFactoryDistance, float maxFactoryDistance, int nPredefinedArmyID)
    {
        // The full at-location overload. It passes a 19-second loop delay, but with bForceArmy
        // false the core builder never reads that value.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass,
            locX, locZ, strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar, MaintainCount, factoryConstraints, minFactoryDistance, maxFactoryDistance,
            nLoopDelay: 19.0f, nPredefinedArmyID: nPredefinedArmyID);
    }
    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount, List<Constraint> factoryConstraints,
        float minFactoryDistance, float maxFactoryDistance)
    {
        // Same as the full form, except that it creates a new deploy army instead of using a
        // predefined one.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass,
            locX, locZ, strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar, MaintainCount, factoryConstraints, minFactoryDistance, maxFactoryDistance, nLoopDelay: 19.0f,
            nPredefinedArmyID: -1);
    }
    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount, List<Constraint> factoryConstraints)
    {
        // Passes 0 for both the minimum and maximum factory distance, so placement gets no
        // distance range from the caller.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass,
            locX, locZ, strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar, MaintainCount, factoryConstraints, 0f, 0f, nLoopDelay: 19.0f, nPredefinedArmyID: -1);
    }
    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount)
    {
        // A null constraint list is allowed, because the core builder skips the constraint loop
        // when the list is null.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass,
            locX, locZ, strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar, MaintainCount, null, 0f, 0f, nLoopDelay: 19.0f, nPredefinedArmyID: -1);
    }
    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate)
    {
        // MaintainCount -1 and a null quest variable drop both optional spawn conditions.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ,
            strCampGrouping, offsetX, offsetZ, bRotate, null, -1, null, 0f, 0f, nLoopDelay: 19.0f, nPredefinedArmyID: -1);
    }
    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        float locX, float locZ, string strReqQuestVar, int MaintainCount)
    {
        // No grouping and no factory constraints, but it keeps the quest gate and the unit cap.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ,
            null, 0f, 0f, false, strReqQuestVar, MaintainCount, null, 0f, 0f, nLoopDelay: 19.0f, nPredefinedArmyID: -1);
    }
    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
        float locX, float locZ)
    {
        // Minimal at-location camp: only the factory, the spawn timer and the optional move
        // target.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ,
            null, 0f, 0f, false, null, -1, null, 0f, 0f, nLoopDelay: 19.0f, nPredefinedArmyID: -1);
    }

    //Forces the "arriving" army, this ignores any "issue"r from outside.
    //An antagonistic player might just take back control of units clearly meant as targets, so we use this sparingly.
    public int UtilsCA_MakeCampAtLocForceArmy(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
        Class cSpawnerClass, float locX, float locZ, string strReqQuestVar, int MaintainCount)
    {
        // Passing true for bForceArmy adds a repeating trigger that reissues the move order to the
        // deploy army every 19 seconds. Units that another player has taken over are therefore
        // sent back toward the target.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, true,
            cSpawnerClass, locX, locZ, null, 0f, 0f, false, strReqQuestVar, MaintainCount, null, 0f, 0f, nLoopDelay: 19.0f, nPredefinedArmyID: -1);
    }
    public int UtilsCA_MakeCampAtLocForceArmy(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
        Class cSpawnerClass, float locX, float locZ, string strReqQuestVar, int MaintainCount, float nLoopDelay)
    {
        // Same as the forced overload above, but the caller picks how often the move order is
        // repeated.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, true,
            cSpawnerClass, locX, locZ, null, 0f, 0f, false, strReqQuestVar, MaintainCount, null, 0f, 0f, nLoopDelay: nLoopDelay, nPredefinedArmyID: -1);
    }


    /// <summary>
    /// Needs both an area and a factory unit. If either is missing it returns -1 before creating
    /// any army, trigger or object, and it does not advance the camp index.
    /// </summary>
    private int Core_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, bool bForceArmy,
            Class cSpawnerClass, Area spawnArea, float nEdgeDist, float nClassDist, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar,
            int MaintainCount, int nPredefinedArmyID)
    {
        if (spawnArea == null || string.IsNullOrEmpty(strFactoryUnit))
            return -1;

        float placedPosX = 0f;
        float placedPosZ = 0f;
        const string campName = "UtilsCA_CAMPA_";
        string effectPerSpawn = "true";
        string deployLocation = null;
        int moveTrigger = -1;
        int spawnTrigger = -1;
        int indexArmySpawn = -1;
        // A predefined army id lets several camps feed one deploy army. Only -1 causes a new army
        // to be created here.
        int armyDeployId = nPredefinedArmyID;
        if (armyDeployId == -1)
            armyDeployId = RandomMap.CreateArmy(playerID, campName + m_CurrentCampIndex + "_ARMY_DEPLOY");

        //Define & Place Object
        ObjectDef spawnOBJ = new ObjectDef(campName + m_CurrentCampIndex + "_FACTORY");
        spawnOBJ.AddItem(strFactoryUnit);
        spawnOBJ.AddToClass(cSpawnerClass);

        // A zero or negative distance disables the edge constraint entirely.
        if (nEdgeDist > 0f)
        {
            Constraint edgeConstraint = new EdgeDistanceConstraint(campName + m_CurrentCampIndex + "_EDGE", spawnArea, nEdgeDist);
            spawnOBJ.AddConstraint(edgeConstraint);
        }
        // The class distance keeps this factory away from other objects of cSpawnerClass. The
        // factory is added to that class itself, so later camps in the same class keep their
        // distance from this one.
        if (nClassDist > 0f)
        {
            Constraint classConstraint = new ClassDistanceConstraint(campName + m_CurrentCampIndex + "_CLASS", cSpawnerClass, nClassDist);
            spawnOBJ.AddConstraint(classConstraint);
        }
        spawnOBJ.PlaceInArea(playerID, spawnArea);

        // The spawn point comes from the placed factory, not from the area. Units deploy at the
        // factory's actual position.
        GetUnitPosition(spawnOBJ.GetUnitPlacedOfPlayer(playerID), out placedPosX, out placedPosZ);
        deployLocation = GetTriggerLocationString(placedPosX, placedPosZ);

        //Create Spawn Army
        indexArmySpawn = RandomMap.CreateArmy(playerID, campName + m_CurrentCampIndex + "_ARMY_SPAWN");
        RandomMap.AddUnitsToArmy(playerID, indexArmySpawn, spawnOBJ.mID);

        ///Create Camp Immovable Guarding
        if (!string.IsNullOrEmpty(strCampGrouping))
        {
            // Guards are placed at the factory position plus the offset. For example, a factory at
            // (120, 80) with an offset of (10, -5) puts the grouping at (130, 75).
            UtilsAH_AddGrouping(playerID, strCampGrouping, placedPosX + offsetX, placedPosZ + offsetZ, campName, m_CurrentCampIndex, bRotate);
        }

        // Without a target location no move trigger is made, so newly deployed units stay where
        // they spawn.
        if (!string.IsNullOrEmpty(strTargetLoc))
        {
            //Create Targeting Logic
            //NOTE: The units need to get a move Order EVERY time anew as the game engine considers those units as homeless after reaching their destination
            if (bForceArmy)
            {
                //Create Trigger for Response to Stolen Units
                CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
                TriggerCondition_Timer(19); // somewhat faster than 20s a) to not "lose" to "betrayal" clicks and b) have a better visual response than 30s
                TriggerEffect_ArmyMove(playerID, armyDeployId, strTargetLoc, "true");
            }
            //Create Trigger for Move Target
            moveTrigger = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
            TriggerEffect_ArmyMove(playerID, armyDeployId, strTargetLoc, "true");
        }
        //Create Trigger for Spawn Condition
        spawnTrigger = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);
        TriggerCondition_Timer(nSpawnInterval); //Set Respawn time - if changed from CAMP class
        if (indexArmySpawn > -1)
            TriggerCondition_ArmyDistanceToPoint(playerID, indexArmySpawn, deployLocation, "<", 10f);
        if (MaintainCount > 0)
            TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount); //only spawn if less than N
        if (!string.IsNullOrEmpty(strReqQuestVar))
            TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0); //only when the attack has not yet completed
        TriggerCondition_PlayerPopulation(playerID, "<", 180); //prevents endurance acceleration resource burn past some # of soldiers
        // Every camp also checks the same global "ATTACK_COMPLETE" variable, so a single change to
        // that variable halts all camps together.
        TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0); // ...also during maintenance and victory SN
        //Create Spawn Effect
        TriggerEffect_ArmyDeploy(playerID, armyDeployId, strDeployUnit, deployLocation, 1, effectPerSpawn);

        // Firing the move trigger as an effect of the spawn trigger gives each deploy a fresh move
        // order.
        if (moveTrigger > -1)
            TriggerEffect_FireEvent(moveTrigger);

        //Create Start Trigger for priming tasks => Enable SPAWN Trigger
        if (nStartDelay > 0f)
        {
            // This call must come before the CreateTrigger call below. Placed after it, the call
            // would deactivate the start trigger instead.
            SetTriggerActive(false); // the spawn trigger stays inactive until the start trigger fires it
            CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_START", true, false);
            TriggerCondition_Timer(nStartDelay);
            // With a start delay of 0 or less no start trigger is made, and the spawn trigger is
            // active from the start.
            TriggerEffect_FireEvent(spawnTrigger);
        }

        // The index is advanced only after every name for this camp has been built. Moving it
        // earlier would split one camp's names across two indices.
        m_CurrentCampIndex++;
        return spawnTrigger;
    }

    /// <summary>
    /// Unlike the in-area builder, the factory is optional here. Without one, locX and locZ are map
    /// fractions that are turned directly into the spawn point, and no distance-to-factory
    /// condition is added.
    /// </summary>
    private int Core_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, bool bForceArmy,
            Class cSpawnerClass,
            float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount, List<Constraint> factoryConstraints,
            float minFactoryDistance, float maxFactoryDistance, float nLoopDelay, int nPredefinedArmyID)
    {
        float placedPosX = 0f;
        float placedPosZ = 0f;
        const string campName = "UtilsCA_CAMPL_";
        string effectPerSpawn = "true";
        string deployLocation = null;
        int targetTrigger = -1;
        int moveTrigger = -1;
        int spawnTrigger = -1;
        int indexArmySpawn = -1;
        int armyDeployId = nPredefinedArmyID;
        if (armyDeployId == -1)
            armyDeployId = RandomMap.CreateArmy(playerID, campName + m_CurrentCampIndex + "_ARMY_DEPLOY");

        //Define & Place optional Object
        if (!string.IsNullOrEmpty(strFactoryUnit))
        {
            ObjectDef spawnOBJ = new ObjectDef(campName + m_CurrentCampIndex + "_FACTORY");
            spawnOBJ.AddItem(strFactoryUnit);
            // Most overloads pass 0 for both values. Only the full forms give the placement a
            // distance range around the location.
            spawnOBJ.SetMinDistance(minFactoryDistance);
            spawnOBJ.SetMaxDistance(maxFactoryDistance);
            spawnOBJ.AddToClass(cSpawnerClass);
            if (factoryConstraints != null)
            {
                // The caller's constraint objects are added as they are, so one list can be reused
                // across several camps.
                foreach (Constraint con in factoryConstraints)
                {
                    spawnOBJ.AddConstraint(con);
                }
            }
            // The factory's final spot can differ from (locX, locZ) because of the distance range
            // and constraints. The deploy point is therefore read back from the placed unit.
            spawnOBJ.PlaceAtLoc(playerID, locX, locZ);

            GetUnitPosition(spawnOBJ.GetUnitPlacedOfPlayer(playerID), out placedPosX, out placedPosZ);
            deployLocation = GetTriggerLocationString(placedPosX, placedPosZ);

            //Create Spawn Army
            indexArmySpawn = RandomMap.CreateArmy(playerID, campName + m_CurrentCampIndex + "_ARMY_SPAWN");
            RandomMap.AddUnitsToArmy(playerID, indexArmySpawn, spawnOBJ.mID);
        }
        else
        {
            // With no factory, indexArmySpawn stays -1, and the spawn trigger below leaves out the
            // factory-distance condition.
            placedPosX = XFractionToMeters(locX);
            placedPosZ = ZFractionToMeters(locZ);
            deployLocation = GetTriggerLocationString(placedPosX, placedPosZ);
        }

        ///Create Camp Immovable Guarding
        if (!string.IsNullOrEmpty(strCampGrouping))
        {
            UtilsAH_AddGrouping(playerID, strCampGrouping, placedPosX + offsetX, placedPosZ + offsetZ, campName, m_CurrentCampIndex, bRotate);
        }

        if (!string.IsNullOrEmpty(strTargetLoc))
        {
            //Create Targeting Logic
            //NOTE: The units need to get a move Order EVERY time anew as the game engine considers those units as homeless after reaching their destination
            if (bForceArmy)
            {
                //Create Trigger for Response to Stolen Units
                targetTrigger = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
                // The repeat interval comes from the caller. Most overloads pass 19 seconds.
                TriggerCondition_Timer(nLoopDelay);
                TriggerEffect_ArmyMove(playerID, armyDeployId, strTargetLoc, "true");
            }
            //Create Trigger for Move Target
            moveTrigger = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
            TriggerEffect_ArmyMove(playerID, armyDeployId, strTargetLoc, "true", targetTrigger);
        }
        //Create Trigger for Spawn Condition
        spawnTrigger = CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);
        // The priority call comes right after the spawn trigger is created, so it applies to that
        // trigger. An interval of 5 gets priority 4, while 5.5 does not.
        if (nSpawnInterval <= 5f) // adjust the priority for the rapid-fire camps so they don't get inefficiently throttled
            RandomMap.SetTriggerPriority(4);
        TriggerCondition_Timer(nSpawnInterval); //Set Respawn time - if changed from CAMP class
        // The distance check is added only when a factory army exists. A camp without a factory
        // spawns on timer and the other conditions alone.
        if (indexArmySpawn > -1)
            TriggerCondition_ArmyDistanceToPoint(playerID, indexArmySpawn, deployLocation, "<", 10f);
        // The cap counts all of the player's units of strDeployUnit, not just those from this
        // camp. Camps that deploy the same unit type therefore share the limit.
        if (MaintainCount > 0)
            TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount); //only spawn if less than N => if the count is wrong the RNG has interfered
        if (!string.IsNullOrEmpty(strReqQuestVar))
            TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0); //only when the attack has not yet completed
        TriggerCondition_PlayerPopulation(playerID, "<", 180); //prevents endurance acceleration resource burn past some # of soldiers
        // This is the same global stop variable the in-area builder checks.
        TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0); // ...also during maintenance and victory SN
        //Create Spawn Effect
        TriggerEffect_ArmyDeploy(playerID, armyDeployId, strDeployUnit, deployLocation, 1, effectPerSpawn);

        // Each deploy fires the move trigger, which also passes on the loop trigger id set above.
        if (moveTrigger > -1)
            TriggerEffect_FireEvent(moveTrigger);

        //Create Start Trigger for priming tasks => Enable SPAWN Trigger
        if (nStartDelay > 0f)
        {
            // As in the in-area builder, the spawn trigger is switched off before the start
            // trigger is created, so the start trigger alone turns spawning on after nStartDelay.
            SetTriggerActive(false); // the spawn trigger stays inactive until the start trigger fires it
            CreateTrigger(campName + m_CurrentCampIndex + "_TRIGGER_START", true, false);
            TriggerCondition_Timer(nStartDelay);
            TriggerEffect_FireEvent(spawnTrigger);
        }

        // Shared with the in-area builder, so the "CAMPA" and "CAMPL" prefixes together with this
        // counter keep all camp names distinct.
        m_CurrentCampIndex++;
        return spawnTrigger;
    }

    /// <summary>
    /// Adds the five trades for each non-human player on nTEAM. The loop starts at 1, so player 0
    /// is never included.
    /// </summary>
    public void UtilsEC_AddMarketManager(int nTEAM, int nCheckSurplusAmt, int nCheckNeedAmt, int nSurplusDelta, int nNeedDelta, float nBaseInterval)
    {
        for (int index = 1; index < cNumberPlayers; index++)
        {
            if (RandomMap.GetPlayerTeam(index) != nTEAM || RandomMap.IsPlayerHuman(index))
            {
                continue;
            }
            UtilsEC_AddMarketManager(nCheckSurplusAmt, nCheckNeedAmt, nSurplusDelta, nNeedDelta, nBaseInterval, index);
        }
    }
    /// <summary>
    /// Adds the five trades for a single player. A nonzero delta of the wrong sign is logged and
    /// the method adds nothing. Zero deltas are accepted.
    /// </summary>
    public void UtilsEC_AddMarketManager(int nCheckSurplusAmt, int nCheckNeedAmt, int nSurplusDelta, int nNeedDelta, float nBaseInterval, int nPlayer)
    {
        if (nSurplusDelta > 0)
        {
            RandomMap.Info("UtilsEC_AddMarketManager: INVALID nSurplusDelta:[" + nSurplusDelta + "] - this should be a negative number.");
            return;
        }
        if (nNeedDelta < 0)
        {
            RandomMap.Info("UtilsEC_AddMarketManager: INVALID nNeedDelta:[" + nNeedDelta + "] - this should be a positive number.");
            return;
        }

        // Index 1 keeps the defaults food to gold. Indexes 2 and 3 trade wood and stone for gold,
        // and indexes 4 and 5 trade gold for food and wood.
        for (int index = 1; index < 6; index++)
        {
            string surplusResource = "food";
            string needResource = "gold";
            if (index == 2)
            {
                surplusResource = "wood";
                needResource = "gold";
            }
            else if (index == 3)
            {
                surplusResource = "stone";
                needResource = "gold";
            }
            else if (index == 4)
            {
                surplusResource = "gold";
                needResource = "food";
            }
            else if (index == 5)
            {
                surplusResource = "gold";
                needResource = "wood";
            }

            // The market unit name is looked up from the player's civ, so the market check below
            // matches that civ's market unit.
            string marketUnit = UtilsCH_GetPlayerCivUnitBySuffix(nPlayer, "Bldg_Market");

            // Player and resource pair make the name distinct, for example
            // "UtilsEC_P3_START_food_TO_gold". Calling this twice for the same player would reuse
            // those names.
            CreateTrigger("UtilsEC_P" + nPlayer + "_START_" + surplusResource + "_TO_" + needResource, true, false, true);
            // The trades are staggered 7 seconds apart. With an nBaseInterval of 60, the timers
            // are 67, 74, 81, 88 and 95.
            TriggerCondition_Timer(nBaseInterval + (index * 7));
            // A trade can run only while the player owns at least one market.
            TriggerCondition_PlayerUnitCount(nPlayer, marketUnit, ">", 0);

            // Both thresholds must hold at once: more than nCheckSurplusAmt of the surplus
            // resource, and less than nCheckNeedAmt of the needed resource.
            TriggerCondition_PlayerResourceCount(nPlayer, surplusResource, ">", nCheckSurplusAmt);
            TriggerCondition_PlayerResourceCount(nPlayer, needResource, "<", nCheckNeedAmt);

            // The surplus delta is zero or negative, so it takes resources away. For example,
            // deltas of -100 and 50 remove 100 food and add 50 gold each time the trade fires.
            TriggerEffect_GrantResources(nPlayer, surplusResource, nSurplusDelta);
            TriggerEffect_GrantResources(nPlayer, needResource, nNeedDelta);
        }
    }

    /// <summary>
    /// Team sizes from 1 to 4 choose a scale factor. Any other value leaves the factor at 1, so the
    /// base sizes are used unchanged.
    /// </summary>
    void setArabiaMapSizeArray(int maxTeam)
    {
        float multiplyWithMapsize = 1f;
        switch (maxTeam)
        {
            case 1:
                multiplyWithMapsize = arabiaMapSizeScaleTeamOfOne;
                break;
            case 2:
                multiplyWithMapsize = arabiaMapSizeScaleTeamOfTwo;
                break;
            case 3:
                multiplyWithMapsize = arabiaMapSizeScaleTeamOfThree;
                break;
            case 4:
                multiplyWithMapsize = arabiaMapSizeScaleTeamOfFour;
                break;
        }

        // The four sizes are scaled, then truncated to int. For example, a base of 100 with a
        // factor of 1.33 gives 133, and 1.339 gives 133 as well.
        mapSizeArray = new int[] { (int)(arabiaMapSizeBaseSmall * multiplyWithMapsize), (int)(arabiaMapSizeBaseMedium * multiplyWithMapsize), (int)(arabiaMapSizeBaseLarge * multiplyWithMapsize), (int)(arabiaMapSizeBaseHuge * multiplyWithMapsize) };
    }

    void placeMapPlayersArabia(mapLoaderGameModeTypes gameMode)
    {
        // In PvP, team 0 is placed on the vertical line x = 0.9 and team 1, if it has any player,
        // on x = 0.1. Both lines span z from 0.2 to 0.8.
        if (gameMode == mapLoaderGameModeTypes.eUnrankedPvP || gameMode == mapLoaderGameModeTypes.eRankedPvP)
        {
            //Place Players!
            RandomMap.SetTeamSpacingModifier(0.7f);
            RandomMap.SetPlacementTeam(0);
            RandomMap.PlacePlayersLine(0.9f, 0.2f, 0.9f, 0.8f, 0.1f, 0.1f);
            if (RandomMap.GetFirstPlayerOnTeam(1) != -1)
            {
                RandomMap.SetPlacementTeam(1);
                RandomMap.PlacePlayersLine(0.1f, 0.2f, 0.1f, 0.8f, 0.1f, 0.1f);
            }
        }
        else {
            RandomMap.SetTeamSpacingModifier(0.7f);

            //Place Player 1 first.

            //make sure player are placed close enough to the edge
            float offset = Math.Max(XTilesToFraction(20), 0.1f);

            if (RandomMap.GetFirstPlayerOnTeam(1) != -1)
            {
                RandomMap.SetPlacementTeam(1);
                // Outside PvP, team 1 is placed first, on a line running from z 0.8 down to z 0.2,
                // mirrored against team 0's line.
                RandomMap.PlacePlayersLine(1 - offset, 0.8f, 1 - offset, 0.2f, 0.0f, 0.0f);
            }
            RandomMap.SetPlacementTeam(0);
            RandomMap.PlacePlayersLine(offset, 0.2f, offset, 0.8f, 0, 0);
        }

        // Player areas are created only after both teams are placed, so they form around the final
        // start positions.
        CreatePlayerAreas(mClassPlayer, 100, false, false);

        createStartingResourceConstraints(7.0f, cStartingResourcesGoldVsStone);
    }

    void createArabiaBigCliff()
    {
        // A single central area with size 0.4 on both axes, centred by SetLocation further down.
        mBigCliff = new Area("big cliff");
        mBigCliff.SetSize(0.4f, 0.4f); // size
        mBigCliff.SetWarnFailure(true);
        mBigCliff.SetCliffType(cliffType);
        mBigCliff.AddToClass(mClassCliff);
        mBigCliff.AddConstraint(mCliffPlayerGroupingConstraint);

        // Use two influence segments to control the distribution and spread of the circular blobs that make up the area.
        mBigCliff.AddInfluenceSegment(0.35f, 0f, 0.35f, 1f);
        mBigCliff.AddInfluenceSegment(0.65f, 0f, 0.65f, 1f);

        mBigCliff.SetCliffEdge(8, 0.08f, 0.02f, 1f, 0);
        mBigCliff.SetCliffHeight(-6.0f, 1f, 1f, false);

        // Between 3 and 5 blobs, each 75 to 105 apart.
        mBigCliff.SetMinBlobs(3);
        mBigCliff.SetMaxBlobs(5);
        mBigCliff.SetMinBlobDistance(75.0f);
        mBigCliff.SetMaxBlobDistance(105.0f);
        mBigCliff.SetCoherence(0.5f);
        mBigCliff.SetSmoothDistance(15);
        mBigCliff.SetLocation(0.5f, 0.5f);
        mBigCliff.Build();

        // These three constraints are all built from mBigCliff, so they have to be created after
        // the area itself.
        mInsideCanyon = new AreaMaxDistanceConstraint("CanyonConstraint", mBigCliff, 1);

        arabiaEdgeConstraint = new CliffEdgeDistanceConstraint("ArabiaEdgeConstraint", mBigCliff, 10);

        arabiaRampConstraint = new CliffRampDistanceConstraint("Arabia cliff ramp constraint", mBigCliff, 20);
    }

    void setArabiaMapTerrain()
    {
        // all types including rock will create short errors etc. if they use persian rock to divide the map and the inland players are not able to find a landbridge, need to solve that for Persian Rock but for the remaining ones we need to remove it:
        List<string> arabiaTerrainArray = new List<string>() { "Persian Rock", "Egyptian Sand", "Egyptian Rock" };

        // The terrain is picked from the three names in the list.
        GetRandomTerrain(false, arabiaTerrainArray);
        //Set elevation type
        RandomMap.SetMapElevationParameters(ElevationType.HIGH, 0.01f, 7, 0.5f, (8f));

        RandomMap.InitializeAsLandWithMix(baseMix, 6f, 0.0f);
        // Two map-type tags are set one after the other, "grass" and then "land".
        RandomMap.SetMapType("grass");
        RandomMap.SetMapType("land");
    }
}
