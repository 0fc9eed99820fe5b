public partial class RMScript : RandomMap
{
	/// <summary>
	/// Adds a 1v1 quest chosen by the personality of the single AI opponent, but only with exactly
	/// two non-Gaia players, no AI allies and one AI opponent. The slot's AI ID 0 to 7 selects
	/// quest ID constants 1 and 3 through 9, skipping 2, which SetAchievementAllMaps uses; an AI ID
	/// outside 0 to 7 adds nothing.
	/// </summary>
	private void SetSkirmishOneOnOneQuests(mapLoaderSettings settings, System.Collections.Generic.List<GlobalChallengeQuest> challengeQuests)
	{
		// One quest object is created before the loop and filled in by whichever branch matches.
		GlobalChallengeQuest q = new GlobalChallengeQuest();
		if (cNumberNonGaiaPlayers == 2 && settings.settingAIAllies == 0 && settings.settingAIOpponents == 1)
		{
			// Four slots of row 1 of aiSettings are scanned whatever settingAIOpponents says, so a
			// filled slot at any index from 0 to 3 is found.
			for (int i = 0; i < 4; i++)
			{
				// A difficulty of zero marks the slot as empty here; any other value lets its AI
				// ID choose the quest.
				if (settings.aiSettings[1, i].settingAIDifficulty != 0)
				{
					// Example: AI ID 2 falls through to the third branch and adds
					// constSkirmishAchievementQuestID4 with objective SKIRMISHACHIEVEMENT4; in
					// every branch the objective's number matches the quest constant's number.
					if (settings.aiSettings[1, i].settingAIID == 0)
					{
						q.mQuestID = constSkirmishAchievementQuestID1;
						// Assigning a new list drops any objectives already on q, so it holds
						// exactly one name when it is added.
						q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
						q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT1");
						challengeQuests.Add(q);
						Info("Activating quest for 1v1 against Odysseus");
					}
					else if (settings.aiSettings[1, i].settingAIID == 1)
					{
						q.mQuestID = constSkirmishAchievementQuestID3;
						q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
						q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT3");
						challengeQuests.Add(q);
						Info("Activating quest for 1v1 against King Narmer");
					}
					else if (settings.aiSettings[1, i].settingAIID == 2)
					{
						q.mQuestID = constSkirmishAchievementQuestID4;
						q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
						q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT4");
						challengeQuests.Add(q);
						Info("Activating quest for 1v1 against Village Elder");
					}
					else if (settings.aiSettings[1, i].settingAIID == 3)
					{
						q.mQuestID = constSkirmishAchievementQuestID5;
						q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
						q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT5");
						challengeQuests.Add(q);
						Info("Activating quest for 1v1 against Darius");
					}
					else if (settings.aiSettings[1, i].settingAIID == 4)
					{
						q.mQuestID = constSkirmishAchievementQuestID6;
						q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
						q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT6");
						challengeQuests.Add(q);
						Info("Activating quest for 1v1 against King Minos");
					}
					else if (settings.aiSettings[1, i].settingAIID == 5)
					{
						q.mQuestID = constSkirmishAchievementQuestID7;
						q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
						q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT7");
						challengeQuests.Add(q);
						Info("Activating quest for 1v1 against General Batoshipip");
					}
					else if (settings.aiSettings[1, i].settingAIID == 6)
					{
						q.mQuestID = constSkirmishAchievementQuestID8;
						q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
						q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT8");
						challengeQuests.Add(q);
						Info("Activating quest for 1v1 against King Agamemnon");
					}
					else if (settings.aiSettings[1, i].settingAIID == 7)
					{
						q.mQuestID = constSkirmishAchievementQuestID9;
						q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
						q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT9");
						challengeQuests.Add(q);
						Info("Activating quest for 1v1 against General Ahapitep");
					}
				}
			}
		}
	}

	/// <summary>
	/// Adds quest 11 for an eight-player game with four AI opponents and no AI allies, which leaves
	/// the other four players as non-AI. Every opponent must be at difficulty 1 or above.
	/// </summary>
	private void SetAchievementHelpFromFriends(mapLoaderSettings settings, System.Collections.Generic.List<GlobalChallengeQuest> challengeQuests)
	{
		// A single opponent below difficulty 1 disqualifies the game before any quest object is
		// built.
		if (!checkAITeamDifficulty(settings, 1))
		{
			return;
		}
		GlobalChallengeQuest q = new GlobalChallengeQuest();
		// All three counts must match exactly; for example, seven players with four AI opponents
		// adds nothing.
		if (cNumberNonGaiaPlayers == 8 && settings.settingAIOpponents == 4 && settings.settingAIAllies == 0)
		{
			q.mQuestID = constSkirmishAchievementQuestID11;
			q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
			q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT11");
			challengeQuests.Add(q);
			Info("Activating achievement for winning 4v4 with all human allies");
		}
	}

	/// <summary>
	/// Adds quest 12 when one player faces four AI opponents: five non-Gaia players, four AI
	/// opponents and no AI allies, with every opponent at difficulty 1 or above.
	/// </summary>
	private void SetAchievementBringItOn(mapLoaderSettings settings, System.Collections.Generic.List<GlobalChallengeQuest> challengeQuests)
	{
		if (!checkAITeamDifficulty(settings, 1))
		{
			return;
		}
		GlobalChallengeQuest q = new GlobalChallengeQuest();
		// The three counts are logged before the test, so a game that fails to qualify can be
		// explained from the info output.
		Info("cNumberNonGaiaPlayers " + cNumberNonGaiaPlayers + " settings.settingAIOpponents " + settings.settingAIOpponents + " settings.settingAIAllies " + settings.settingAIAllies);
		// Five players with four AI opponents and no AI allies leaves one player on the other
		// side.
		if (cNumberNonGaiaPlayers == 5 && settings.settingAIOpponents == 4 && settings.settingAIAllies == 0)
		{
			q.mQuestID = constSkirmishAchievementQuestID12;
			q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
			q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT12");
			challengeQuests.Add(q);
			Info("Activating achievement for winning a 1v4");
		}
	}

	/// <summary>
	/// Adds one objective naming the current map under constSkirmishAchievementQuestID2, with no
	/// difficulty or player-count requirement. Each listed map case adds a single name of the form
	/// SKIRMISHACHIEVEMENT2-n; eGreatLakeMapType and any value not listed add nothing.
	/// </summary>
	private void SetAchievementAllMaps(mapLoaderSettings settings, System.Collections.Generic.List<GlobalChallengeQuest> challengeQuests)
	{
		GlobalChallengeQuest q = new GlobalChallengeQuest();
		// settingMapType is an integer cast to the enum, so a number matching no member drops to
		// default and adds no quest.
		switch ((mapLoaderMapTypes)settings.settingMapType)
		{
			// From Oasis through Highlands the objective suffixes run 2-1 to 2-20 in the order of
			// the cases.
			case mapLoaderMapTypes.eOasisMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				// Every case builds its own list holding one name, so q never carries two map
				// objectives.
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-1");
				challengeQuests.Add(q);
				Info("Activating achievement for beating Oasis map");
				break;
			case mapLoaderMapTypes.eBlackForestMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-2");
				challengeQuests.Add(q);
				Info("Activating beating Black Forest map");
				break;
			case mapLoaderMapTypes.eArabiaMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-3");
				challengeQuests.Add(q);
				Info("Activating beating Arabia map");
				break;
			case mapLoaderMapTypes.eBigIslandMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-4");
				challengeQuests.Add(q);
				Info("Activating beating Big Island map");
				break;
			case mapLoaderMapTypes.eCoastalMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-5");
				challengeQuests.Add(q);
				Info("Activating beating Coastal map");
				break;
			case mapLoaderMapTypes.eShelteredPassMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Sheltered Pass map");
				break;
			case mapLoaderMapTypes.eEqualFootingMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-7");
				challengeQuests.Add(q);
				Info("Activating beating Equal Footing map");
				break;
			case mapLoaderMapTypes.eWoodlandMazeMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-8");
				challengeQuests.Add(q);
				Info("Activating beating Woodland Maze map");
				break;
			case mapLoaderMapTypes.eTreasureIslandMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-9");
				challengeQuests.Add(q);
				Info("Activating beating Treasure Island map");
				break;
			case mapLoaderMapTypes.eMountainCrossingMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-10");
				challengeQuests.Add(q);
				Info("Activating beating Mountain Crossing map");
				break;
			case mapLoaderMapTypes.eSwampPassMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-11");
				challengeQuests.Add(q);
				Info("Activating beating Swamp Pass map");
				break;
			case mapLoaderMapTypes.eKingOfTheHillMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-12");
				challengeQuests.Add(q);
				Info("Activating beating King of the Hill map");
				break;
			case mapLoaderMapTypes.eFertileValleyMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-13");
				challengeQuests.Add(q);
				Info("Activating beating Fertile Valley map");
				break;
			case mapLoaderMapTypes.eDuelingIslandsMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-14");
				challengeQuests.Add(q);
				Info("Activating beating Dueling Islands map");
				break;
			case mapLoaderMapTypes.eGoldRushMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-15");
				challengeQuests.Add(q);
				Info("Activating beating Gold Rush map");
				break;
			case mapLoaderMapTypes.eWetlandsMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-16");
				challengeQuests.Add(q);
				Info("Activating beating Wetlands map");
				break;
			case mapLoaderMapTypes.eBanditCanyonMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-17");
				challengeQuests.Add(q);
				Info("Activating beating Bandit Canyon map");
				break;
			case mapLoaderMapTypes.eNoMansLandMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-18");
				challengeQuests.Add(q);
				Info("Activating beating No Man's Land map");
				break;
			case mapLoaderMapTypes.eResourceWarMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-19");
				challengeQuests.Add(q);
				Info("Activating beating Resource War map");
				break;
			case mapLoaderMapTypes.eHighlandsMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-20");
				challengeQuests.Add(q);
				Info("Activating beating Highlands map");
				break;
			case mapLoaderMapTypes.eMarshlandsMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Marshlands map");
				break;
			case mapLoaderMapTypes.ePersianQuarriesMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Persian Quarries map");
				break;
			case mapLoaderMapTypes.eWildwoodsMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Wildwoods map");
				break;
			case mapLoaderMapTypes.eBabylonianBasinMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Babylonian Basin map");
				break;
			case mapLoaderMapTypes.eSavannahMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Savannah map");
				break;
			case mapLoaderMapTypes.eNewInlandMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating NewInland map");
				break;
			case mapLoaderMapTypes.eTwizzletopMountainMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating TwizzletopMountain map");
				break;
			case mapLoaderMapTypes.eLowlandGrovesMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating LowlandGroves map");
				break;
			case mapLoaderMapTypes.eWateringHoleMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating WateringHole map");
				break;
			case mapLoaderMapTypes.eGhostLakeMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating GhostLake map");
				break;
			case mapLoaderMapTypes.eTundraMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Tundra map");
				break;
			case mapLoaderMapTypes.eTinyMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Tiny map");
				break;
			case mapLoaderMapTypes.eConnectedRiversMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating ConnectedRivers map");
				break;
			case mapLoaderMapTypes.eAcropolisMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Acropolis map");
				break;
			case mapLoaderMapTypes.eBanditHideoutMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating BanditHideout map");
				break;
			case mapLoaderMapTypes.eCampLagoonMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating CampLagoon map");
				break;
			case mapLoaderMapTypes.eFourLakesMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating FourLakes map");
				break;
			case mapLoaderMapTypes.eHillFortMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating HillFort map");
				break;
			case mapLoaderMapTypes.eOverpassMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Overpass map");
				break;
			case mapLoaderMapTypes.eRiverNileMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating RiverNile map");
				break;
			case mapLoaderMapTypes.eSpiralValleyMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating SpiralValley map");
				break;
			case mapLoaderMapTypes.eTeutoburgForestMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating TeutoburgForest map");
				break;
			case mapLoaderMapTypes.eGrasslandsMapType:
				q.mQuestID = constSkirmishAchievementQuestID2;
				q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT2-6");
				challengeQuests.Add(q);
				Info("Activating beating Grasslands map");
				break;
			// Great Lake shares the empty default branch and adds no quest.
			case mapLoaderMapTypes.eGreatLakeMapType:
			default:
				break;
		}
	}

	/// <summary>
	/// Adds quest 13 with an objective for the chosen victory condition, 0 for conquest, 1 for town
	/// center and 2 for wonder, mapped to suffixes 13-1, 13-2 and 13-3. Any other condition value
	/// adds nothing, and every opponent must be at difficulty 1 or above.
	/// </summary>
	private void SetAchievementAllVictoryConditions(mapLoaderSettings settings, System.Collections.Generic.List<GlobalChallengeQuest> challengeQuests)
	{
		if (!checkAITeamDifficulty(settings, 1))
		{
			return;
		}
		GlobalChallengeQuest q = new GlobalChallengeQuest();
		// Only one branch can match because the condition is a single value, so at most one quest
		// 13 objective is added per call.
		if (settings.settingVictoryCondition == 0)
		{
			q.mQuestID = constSkirmishAchievementQuestID13;
			q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
			q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT13-1");
			challengeQuests.Add(q);
			Info("Activating achievement for conquest victory condition");
		}
		else if (settings.settingVictoryCondition == 1)
		{
			q.mQuestID = constSkirmishAchievementQuestID13;
			q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
			q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT13-2");
			challengeQuests.Add(q);
			Info("Activating achievement for town center victory condition");
		}
		else if (settings.settingVictoryCondition == 2)
		{
			q.mQuestID = constSkirmishAchievementQuestID13;
			q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
			q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT13-3");
			challengeQuests.Add(q);
			Info("Activating achievement for wonder victory condition");
		}
	}

	/// <summary>
	/// Returns false at the first opponent whose difficulty is below the threshold, and true
	/// otherwise, including when there are no AI opponents at all. Example: two opponents at
	/// difficulties 1 and 0 with threshold 1 fail at index 1. The info line is written only on
	/// success.
	/// </summary>
	private bool checkAITeamDifficulty(mapLoaderSettings settings, int difficulty)
	{
		// Only indices 0 to settingAIOpponents−1 of row 1 are read, so an opponent stored at a
		// higher index is never checked.
		for (int i = 0; i < settings.settingAIOpponents; i++)
		{
			if (settings.aiSettings[1, i].settingAIDifficulty < difficulty)
			{
				return false;
			}
		}
		Info("All opponents meet the difficulty requirement");
		return true;
	}

	/// <summary>
	/// For each of the first settingAIOpponents opponents, adds a quest under
	/// constSkirmishAchievementQuestID10 whose objective is 10-(AI ID + 1). Example: opponents with
	/// AI IDs 0 and 3 give objectives 10-1 and 10-4 as two separate quests. There is no difficulty
	/// requirement.
	/// </summary>
	private void SetAchievementsAllPersonalities(mapLoaderSettings settings, System.Collections.Generic.List<GlobalChallengeQuest> challengeQuests)
	{
		// Quests are collected here first and copied into challengeQuests after the loop.
		System.Collections.Generic.List<GlobalChallengeQuest> tempChallengeQuests = new System.Collections.Generic.List<GlobalChallengeQuest>();
		for (int i = 0; i < settings.settingAIOpponents; i++)
		{
			// The eight tests are separate ifs, but an opponent has one AI ID, so at most one
			// matches per opponent.
			if (settings.aiSettings[1, i].settingAIID == 0)
			{
				// Each match builds its own quest object, so two opponents with the same AI ID
				// give two entries with the same objective.
				GlobalChallengeQuest q = new GlobalChallengeQuest();
				q.mQuestID = constSkirmishAchievementQuestID10;
				if (q.mStrObjectiveNames == null)
				{
					q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				}
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT10-1");
				tempChallengeQuests.Add(q);
				Info("Activating achievement objective for defeating all personalities against Odysseus");
			}
			if (settings.aiSettings[1, i].settingAIID == 1)
			{
				GlobalChallengeQuest q = new GlobalChallengeQuest();
				q.mQuestID = constSkirmishAchievementQuestID10;
				if (q.mStrObjectiveNames == null)
				{
					q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				}
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT10-2");
				tempChallengeQuests.Add(q);
				Info("Activating achievement objective for defeating all personalities against King Narmer");
			}
			if (settings.aiSettings[1, i].settingAIID == 2)
			{
				GlobalChallengeQuest q = new GlobalChallengeQuest();
				q.mQuestID = constSkirmishAchievementQuestID10;
				if (q.mStrObjectiveNames == null)
				{
					q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				}
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT10-3");
				tempChallengeQuests.Add(q);
				Info("Activating achievement objective for defeating all personalities against Village Elder");
			}
			if (settings.aiSettings[1, i].settingAIID == 3)
			{
				GlobalChallengeQuest q = new GlobalChallengeQuest();
				q.mQuestID = constSkirmishAchievementQuestID10;
				if (q.mStrObjectiveNames == null)
				{
					q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				}
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT10-4");
				tempChallengeQuests.Add(q);
				Info("Activating achievement objective for defeating all personalities against Darius");
			}
			if (settings.aiSettings[1, i].settingAIID == 4)
			{
				GlobalChallengeQuest q = new GlobalChallengeQuest();
				q.mQuestID = constSkirmishAchievementQuestID10;
				if (q.mStrObjectiveNames == null)
				{
					q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				}
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT10-5");
				tempChallengeQuests.Add(q);
				Info("Activating achievement objective for defeating all personalities against King Minos");
			}
			if (settings.aiSettings[1, i].settingAIID == 5)
			{
				GlobalChallengeQuest q = new GlobalChallengeQuest();
				q.mQuestID = constSkirmishAchievementQuestID10;
				if (q.mStrObjectiveNames == null)
				{
					q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				}
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT10-6");
				tempChallengeQuests.Add(q);
				Info("Activating achievement objective for defeating all personalities against General Batoshipip");
			}
			if (settings.aiSettings[1, i].settingAIID == 6)
			{
				GlobalChallengeQuest q = new GlobalChallengeQuest();
				q.mQuestID = constSkirmishAchievementQuestID10;
				if (q.mStrObjectiveNames == null)
				{
					q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				}
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT10-7");
				tempChallengeQuests.Add(q);
				Info("Activating achievement objective for defeating all personalities against King Agamemnon");
			}
			if (settings.aiSettings[1, i].settingAIID == 7)
			{
				GlobalChallengeQuest q = new GlobalChallengeQuest();
				q.mQuestID = constSkirmishAchievementQuestID10;
				if (q.mStrObjectiveNames == null)
				{
					q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
				}
				q.mStrObjectiveNames.Add("SKIRMISHACHIEVEMENT10-8");
				tempChallengeQuests.Add(q);
				Info("Activating achievement objective for defeating all personalities against General Ahapitep");
			}
		}
		if (tempChallengeQuests != null)
		{
			// Only quests that carry an objective list are copied across.
			foreach (GlobalChallengeQuest q in tempChallengeQuests)
			{
				if (q.mStrObjectiveNames != null)
				{
					challengeQuests.Add(q);
				}
			}
		}
	}

	/// <summary>
	/// Builds a quest with a single objective and appends it, the same shape that the inline blocks
	/// above build by hand.
	/// </summary>
	private void AddChallengeQuest(int questID, string strObjective, System.Collections.Generic.List<GlobalChallengeQuest> challengeQuests)
	{
		GlobalChallengeQuest q = new GlobalChallengeQuest();
		q.mQuestID = questID;
		q.mStrObjectiveNames = new System.Collections.Generic.List<string>();
		q.mStrObjectiveNames.Add(strObjective);
		challengeQuests.Add(q);
	}
}
