/*
 * Builds scripted trigger effects for a generated map, plus a few geometry and ordering helpers.
 * Each effect method first calls AddTriggerEffect with the effect's type name, then fills that
 * effect's parameters through the SetTriggerEffectParam family. The setters take no effect
 * reference, so they act on the effect just added. That makes the call order inside each method
 * matter, and one effect's parameters must all be set before the next effect is added. Armies are
 * passed as a player and army pair and units by ID, while positions, areas and many flags are
 * preformatted strings sent unchanged. The math helpers convert map positions between meters and
 * fractions, measure flat distance and return a shuffled list of attack indices.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

public partial class RMScript : RandomMap {

    /* START TRIGGER EFFECTS */



	public void TriggerEffect_Ungarrison( int unitID ) {
		// The effect name must be added before any parameter, because every setter below applies
		// to the most recently added effect.
		AddTriggerEffect( "Ungarrison" );
		// The unit goes in the SrcObject slot, the same key most unit effects here use for the
		// unit they act on.
		SetTriggerEffectParamUnit( "SrcObject", unitID );
	  }

	  public void TriggerEffect_HideScore() { }


	  public void TriggerEffect_PauseGame() { }


	  public void TriggerEffect_ArmyTeleport( int armyPlayerID, int armyID, string areaStr ) {
		AddTriggerEffect( "Army Teleport" );
		// An army is named by the owning player and the army ID together, so the same armyID under
		// a different player refers to a different army.
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		// The area string is sent exactly as given; nothing here checks or formats it, so the
		// caller must build text the effect accepts.
		SetTriggerEffectParam( "Area", areaStr );
	  }

	  public void TriggerEffect_ArmyMoveToUnit( int armyPlayerID, int armyID, int unitID, int eventTriggerID, bool attackMove ) {
		AddTriggerEffect( "Army Move to Unit" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		SetTriggerEffectParamUnit( "DstObject", unitID );
		// EventID is the same key TriggerEffect_FireEvent sets, so the ID passed here should name
		// an existing event trigger.
		SetTriggerEffectParamInt( "EventID", eventTriggerID );
		// The bool is turned into True or False text with the invariant culture. Most other
		// methods take such flags as ready-made strings and pass them on unchanged.
		SetTriggerEffectParam( "AttackMove", attackMove.ToString(CultureInfo.InvariantCulture) );
	  }

	  public void TriggerEffect_ArmyWork() { }


	  public void TriggerEffect_ArmyGarrison( int armyPlayerID, int armyID, int unitID, int eventID ) {
		// Unlike Ungarrison, the unit here is the destination and goes under DstObject, while the
		// army is the source.
		AddTriggerEffect( "Army Garrison" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		SetTriggerEffectParamUnit( "DstObject", unitID );
		SetTriggerEffectParamInt( "EventID", eventID );
	  }

	  public void TriggerEffect_ArmyDestroy( int armyPlayerID, int armyID ) {
		// Destroy and Kill below send identical parameters and differ only in the effect name
		// passed to AddTriggerEffect.
		AddTriggerEffect( "Army Destroy" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
	  }

	  public void TriggerEffect_ArmyKill( int armyPlayerID, int armyID ) {
		AddTriggerEffect( "Army Kill" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
	  }

	  public void TriggerEffect_ArmyHighlight( int armyPlayerID, int armyID, float duration ) {
		AddTriggerEffect( "Army Highlight" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		// Duration is sent as a float with no range check, so zero or negative values reach the
		// effect as given.
		SetTriggerEffectParamFloat( "Duration", duration );
	  }

	  public void TriggerEffect_ArmyChangeType() { }


	  public void TriggerEffect_ArmyHeading() { }


	  public void TriggerEffect_CounterAddUnit() { }


	  public void TriggerEffect_CounterAddXp() { }


	  public void TriggerEffect_CounterStop() { }


	  public void TriggerEffect_PlayerLOSChange( int player1, string strBoolHasLOS, int player2 ) {
		// Player1 and Player2 are sent separately, so swapping the two arguments targets the
		// reverse pair of players.
		AddTriggerEffect( "Player LOS Change" );
		SetTriggerEffectParamInt( "Player1", player1 );
		// CanSee is taken as a string rather than a bool, so the caller's exact text, casing
		// included, is what the effect receives.
		SetTriggerEffectParam( "CanSee", strBoolHasLOS );
		SetTriggerEffectParamInt( "Player2", player2 );
	  }

	  public void TriggerEffect_FlashUIStop() { }

	  public void TriggerEffect_FlashUITech() { }

	  public void TriggerEffect_FlashUITrain() { }

	  public void TriggerEffect_FlashUICategory() { }

	  public void TriggerEffect_FlashUnits( int unitID, float duration ) {
		// Same SrcObject and Duration keys as ArmyHighlight's duration, but aimed at a single
		// unit.
		AddTriggerEffect( "Flash Units" );
		SetTriggerEffectParamUnit( "SrcObject", unitID );
		SetTriggerEffectParamFloat( "Duration", duration );
	  }

	  public void TriggerEffect_FadeToColor() { }

	  public void TriggerEffect_WinMessage() { }

	  public void TriggerEffect_AdvanceCampaign() { }

	  public void TriggerEffect_AdvanceCampaignProgress() { }

	  public void TriggerEffect_AdvanceCampaignScenario() { }

	  public void TriggerEffect_RateConstruction() { }

	  public void TriggerEffect_RateTraining() { }

	  public void TriggerEffect_RateResearch() { }

	  public void TriggerEffect_RatesNormal() { }

	  public void TriggerEffect_GoToMainMenu() { }

	  public void TriggerEffect_PlayerSetActive() { }

	  public void TriggerEffect_ShakeCamera( float duration, float strength ) {
		// Takes no unit or army; only the two floats are sent.
		AddTriggerEffect( "Shake Camera" );
		SetTriggerEffectParamFloat( "Duration", duration );
		SetTriggerEffectParamFloat( "Strength", strength );
	  }

	  public void TriggerEffect_PlayerResetBlackmap() { }

	  public void TriggerEffect_ResetAllBlackmap() {
		// Adds an effect with no parameters, so nothing else needs to follow the AddTriggerEffect
		// call.
		AddTriggerEffect( "Reset All Blackmap" );
	  }

	  public void TriggerEffect_SetPlayerWon() { }

	  public void TriggerEffect_PlayerSetHCAccess() { }

	  public void TriggerEffect_ShowHCView() { }

	  public void TriggerEffect_ShowViewWorld() { }

	  public void TriggerEffect_RelicForce() { }

	  public void TriggerEffect_PauseOnAgeUp() { }

	  public void TriggerEffect_FakeCounterSetText() { }

	  public void TriggerEffect_FakeCounterClear() { }

	  public void TriggerEffect_SendSpoofedChat() { }

	  public void TriggerEffect_PlayMovie() { }

	  public void TriggerEffect_EndGame() { }

	  public void TriggerEffect_RevealMap() {
		// Like Reset All Blackmap, this effect carries no parameters.
		AddTriggerEffect( "Reveal Map" );
	  }

	  public void TriggerEffect_BranchScenario() { }

	  public void TriggerEffect_PauseInObjectiveWindow() { }

	  public void TriggerEffect_UnitFaceUnit() { }

	  public void TriggerEffect_CameraFaceUnit() { }

	  public void TriggerEffect_CameraFollowUnit() { }

	  public void TriggerEffect_UnitMakeInvulnerable( int unitID, string strBoolEnabled ) {
		AddTriggerEffect( "Unit Make Invulnerable" );
		// The target unit goes under DstObject here, while the damage and hitpoint effects put
		// theirs under SrcObject, so the key cannot be copied between methods without checking it.
		SetTriggerEffectParamUnit( "DstObject", unitID );
		SetTriggerEffectParam( "Enable", strBoolEnabled );
	  }

	  public void TriggerEffect_ArmyMakeInvulnerable( int armyPlayerID, int armyID, string strBoolEnabled ) {
		AddTriggerEffect( "Army Make Invulnerable" );
		// Same Enable text flag as the unit version, applied to a whole army pair.
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		SetTriggerEffectParam( "Enable", strBoolEnabled );
	  }

	  public void TriggerEffect_ChangeName( int unitID, int stringID ) {
        AddTriggerEffect("Change Name");
        SetTriggerEffectParamUnit("SrcObject", unitID);
        // The string ID is wrapped in braces, so 1234 becomes {1234}. The invariant culture keeps
        // the digits and minus sign free of the current culture's number formatting.
        SetTriggerEffectParam( "NewName", "{" + stringID.ToString(CultureInfo.InvariantCulture) + "}" );
	  }

	  public void TriggerEffect_ArmyChangeName( int playerID, int armyID, int stringID) {
		AddTriggerEffect( "Army Change Name" );
		SetTriggerEffectParamArmy( "SrcArmy", playerID, armyID );
		// Same brace-wrapped string ID as TriggerEffect_ChangeName, but the name is applied to an
		// army pair instead of a unit.
		SetTriggerEffectParam( "NewName",  "{" + stringID.ToString(CultureInfo.InvariantCulture) + "}" );
	  }

	  public void TriggerEffect_ShowImage() { }

	  public void TriggerEffect_ChoiceDialog() { }

	  public void TriggerEffect_SendChatToPlayer() { }

	  public void TriggerEffect_SendSpoofedChatToPlayer() { }

	  public void TriggerEffect_ClearChatHistory() { }

	  public void TriggerEffect_EchoStatValue() { }

	  public void TriggerEffect_DamageUnitPercent( int unitID, float damagePercent ) {
		// The percent and amount variants differ only by effect name and key, DamagePct versus
		// DamageAmt, and the float is sent without any range check.
		AddTriggerEffect( "Damage Unit Percent" );
		SetTriggerEffectParamUnit("SrcObject", unitID);
		SetTriggerEffectParamFloat( "DamagePct", damagePercent );
	  }

	  public void TriggerEffect_DamageUnit( int unitID, float damageAmount ) {
		AddTriggerEffect( "Damage Unit" );
		SetTriggerEffectParamUnit("SrcObject", unitID);
		SetTriggerEffectParamFloat( "DamageAmt", damageAmount );
	  }

	  public void TriggerEffect_AdjustUnitHitpointsPercent( int unitID, float damagePercent ) {
		// Adjust variants use AdjustPct and AdjustAmt keys; the argument is named damage but is
		// sent as the adjustment value.
		AddTriggerEffect( "Adjust Unit Hitpoints Percent" );
		SetTriggerEffectParamUnit("SrcObject", unitID);
		SetTriggerEffectParamFloat( "AdjustPct", damagePercent );
	  }

	  public void TriggerEffect_AdjustUnitHipoints( int unitID, float damageAmount ) {
		AddTriggerEffect( "Adjust Unit Hitpoints" );
		SetTriggerEffectParamUnit("SrcObject", unitID);
		SetTriggerEffectParamFloat( "AdjustAmt", damageAmount );
	}

	  public void TriggerEffect_DamageUnitsInArea() { }

	  public void TriggerEffect_MoveFromArea() { }

	  public void TriggerEffect_OverlayText() { }

	  public void TriggerEffect_QuestVarCopy( string qv1, string qv2 ) {
		AddTriggerEffect( "Quest Var Copy" );
		// Both quest variables are named by string, and argument order decides which goes in
		// QVName and which in QVName2.
		SetTriggerEffectParam( "QVName", qv1 );
		SetTriggerEffectParam( "QVName2", qv2 );
	  }

	  public void TriggerEffect_QuestVarModify2( string qv1, string strOp, string qv2 ) {
		// Differs from Quest Var Modify in that the operand is a second quest variable named by
		// string rather than an integer constant.
		AddTriggerEffect( "Quest Var Modify 2" );
		SetTriggerEffectParam( "QVName", qv1 );
		// The operator is plain text passed through unchanged; no operator list is checked here.
		SetTriggerEffectParam( "Oper", strOp );
		SetTriggerEffectParam( "QVName2", qv2 );
	  }

	  public void TriggerEffect_QuestVarRandomize() { }

	  public void TriggerEffect_GrantVp() { }

	  public void TriggerEffect_EnableAnnualVpAwards() { }

	  public void TriggerEffect_CreateTreaty() { }

	  public void TriggerEffect_AICreateAttackPlan() { }

	  public void TriggerEffect_AIKillPlan() { }

	  public void TriggerEffect_AIAddArmyToPlan() { }
	
	  public void TriggerEffect_AIDefendUnitList() { }

	  public void TriggerEffect_AIAttackUnitList() { }

	  public void TriggerEffect_AICommsAttackUnits() { }

	  public void TriggerEffect_AICommsDefendPoint() { }

	  public void TriggerEffect_AICommsRequestTribute() { }

	  public void TriggerEffect_AICommsCancelOrder() { }

	  public void TriggerEffect_AICommsClaimTradePost() { }

	  public void TriggerEffect_AICommsTrainUnitType() { }

	  public void TriggerEffect_PlayerToggleTCSpawning() { }

	  public void TriggerEffect_PlayerToggleCWSpawning() { }

	  public void TriggerEffect_TradeRouteSetPosition() { }

	  public void TriggerEffect_TradeRouteToggleState() { }

	  public void TriggerEffect_TradeRouteSetLevel() { }

	  public void TriggerEffect_ShadowSetFarClippingPlane() { }

	  public void TriggerEffect_ShowSPCNote() { }

	  public void TriggerEffect_PlayerOverrideCultureForArt() { }

	  public void TriggerEffect_PlayerOverrideCivilizationForSounds() { }

	  public void TriggerEffect_LoadScenario() { }

	  public void TriggerEffect_RewardNugget() { }

	  public void TriggerEffect_EffectProperties() { }

	  public void TriggerEffect_EffectStart() { }

	  public void TriggerEffect_EffectEnd() { }

	  public void TriggerEffect_PopupText(string strText, float xPos, float yPos) {
		AddTriggerEffect( "Popup Text" );
		// This overload fixes Name to AdvisorSeated and otherwise sends the same keys as the
		// four-argument overload below.
		SetTriggerEffectParam( "Name", "AdvisorSeated" );
		SetTriggerEffectParam( "Text", strText );
		// The position floats are sent as given, and nothing here says whether they are in meters
		// or fractions.
		SetTriggerEffectParamFloat( "PosX", xPos );
		SetTriggerEffectParamFloat( "PosY", yPos );
	  }

	  public void TriggerEffect_PopupText( string strName, string strText, float xPos, float yPos) {
		AddTriggerEffect( "Popup Text" );
		SetTriggerEffectParam( "Name", strName );
		SetTriggerEffectParam( "Text", strText );
		SetTriggerEffectParamFloat( "PosX", xPos );
		SetTriggerEffectParamFloat( "PosY", yPos );
	  }

	  public void TriggerEffect_InvasionSetPointsPerKill( int pointValue ) {
		// The Invasion effects each send one or two integers under short keys such as Points,
		// Level and Wave.
		AddTriggerEffect( "Invasion: Set Points Per Kill" );
		SetTriggerEffectParamInt( "Points", pointValue );
	  }

	  public void TriggerEffect_InvasionSetLevel( int levelNumber ) {
		AddTriggerEffect( "Invasion: Set Level");
		SetTriggerEffectParamInt( "Level", levelNumber );
	  }

	  public void TriggerEffect_InvasionSetWaveNumber( int waveNumber ) {
		AddTriggerEffect( "Invasion: Set Wave Number" );
		SetTriggerEffectParamInt( "Wave", waveNumber );
	  }

	  public void TriggerEffect_InvasionAwardPoints( int points ) {
		AddTriggerEffect( "Invasion: Award Points" );
		SetTriggerEffectParamInt( "Points", points );
	  }

	  public void TriggerEffect_InvasionCalculateXpTimeBonus( string strTriggerName, int points, int interval ) {
		AddTriggerEffect( "Invasion: Calculate XP Time Bonus" );
		// Name carries a trigger name as plain text, unlike the effects that refer to triggers by
		// numeric EventID.
		SetTriggerEffectParam( "Name", strTriggerName );
		SetTriggerEffectParamInt( "Points", points );
		SetTriggerEffectParamInt( "Interval", interval );
	  }

	  public void TriggerEffect_ShowProtip( string strProtipName ) {
		AddTriggerEffect( "Show Protip" );
		SetTriggerEffectParam( "TipName", strProtipName );
	  }

	  public void TriggerEffect_ShowProtip( string strProtipName, string strShowProtoUnit ) {
		// The two-argument overload adds a ShowProto key; the one-argument form omits that key
		// entirely rather than sending an empty value.
		AddTriggerEffect( "Show Protip" );
		SetTriggerEffectParam( "TipName", strProtipName );
		SetTriggerEffectParam( "ShowProto", strShowProtoUnit );
	  }

	  public void TriggerEffect_PlayerSetAge( int playerID, int age ) {
		// The player key is Player here while many effects use PlayerID, so each method's key text
		// has to be kept exactly as written.
		AddTriggerEffect( "Player : SetAge" );
		SetTriggerEffectParamInt( "Player", playerID );
		SetTriggerEffectParamInt( "Age", age );
	  }

	  public void TriggerEffect_AICreateDefendPlan(int armyPlayerID, int armyID, string strPlanName, string strPos, float engageRange, int evaluationFrequency, float gatherDist) {
		AddTriggerEffect( "AI Create Defend Plan" );
		// The defend plan is tied to the army pair, and the position string is sent under the Area
		// key, not Location or DstPoint.
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		SetTriggerEffectParam( "PlanName", strPlanName );
		SetTriggerEffectParam( "Area", strPos );
		SetTriggerEffectParamFloat( "EngageRange", engageRange );
		// EvaluationFrequency is an integer while the two distances are floats, matching the
		// setter each value goes through.
		SetTriggerEffectParamInt( "EvaluationFrequency", evaluationFrequency );
		SetTriggerEffectParamFloat( "GatherDistance", gatherDist );
	  }

	  public void TriggerEffect_QuestVarEcho( string strQuestVar) {
		AddTriggerEffect( "Quest Var Echo" );
		// Only the quest variable name is sent; no value accompanies it.
		SetTriggerEffectParam( "QVName", strQuestVar );
	  }

	  public void TriggerEffect_QuestVarModify( string strQuestVar, string strOp, int val ) {
		AddTriggerEffect( "Quest Var Modify" );
		// The operand here is an integer constant under Value, unlike Quest Var Modify 2.
		SetTriggerEffectParam( "QVName", strQuestVar );
		SetTriggerEffectParam( "Oper", strOp );
		SetTriggerEffectParamInt( "Value", val );
	  }

	  public void TriggerEffect_QuestVarSet( string strQuestVar, int val ) {
		AddTriggerEffect( "Quest Var Set" );
		// Sends the name and the new integer value; no operator is involved.
		SetTriggerEffectParam( "QVName", strQuestVar );
		SetTriggerEffectParamInt( "Value", val );
	  }

	  public void TriggerEffect_QuestObjectiveFail( int questID, string strObjectiveName ) {
		AddTriggerEffect( "Quest Objective : Fail" );
		// Fail and Complete send the same QuestID and ObjectiveName keys and differ only by effect
		// name.
		SetTriggerEffectParamInt( "QuestID", questID );
		SetTriggerEffectParam( "ObjectiveName", strObjectiveName );
	  }

	  public void TriggerEffect_QuestObjectiveComplete( int questID, string strObjectiveName ) {
		AddTriggerEffect( "Quest Objective : Complete" );
		SetTriggerEffectParamInt( "QuestID", questID );
		SetTriggerEffectParam( "ObjectiveName", strObjectiveName );
	  }

	  public void TriggerEffect_ForbidAndDisableUnit(int playerID, string strUnit) {
		// Forbid and Unforbid take the same player and proto-unit name pair, so they can be used
		// as a matched pair for the same unit type.
		AddTriggerEffect( "Forbid and Disable Unit" );
		SetTriggerEffectParamInt( "PlayerID", playerID );
		SetTriggerEffectParam( "ProtoUnit", strUnit );
	  }

	  public void TriggerEffect_ModifyUnit(){
		
	  }

	  public void TriggerEffect_ModifyProtounit( int playerID, string strUnit, ModifyProtoUnitFields field, float delta ) {
		// Delegates with Relativity set to Absolute; callers wanting another relativity use the
		// five-argument overload.
		TriggerEffect_ModifyProtounit( playerID, strUnit, field, delta, "Absolute" );
	  }

	  public void TriggerEffect_ModifyProtounit( int playerID, string strUnit, ModifyProtoUnitFields field, float delta, string strRelativity ) {
		AddTriggerEffect( "Modify ProtoUnit" );
		SetTriggerEffectParamInt( "PlayerID", playerID );
		SetTriggerEffectParam( "ProtoUnit", strUnit );
		// The enum is sent as its underlying integer, so reordering or renumbering
		// ModifyProtoUnitFields members changes which field the effect targets.
		SetTriggerEffectParamInt( "Field", (int)field );
		SetTriggerEffectParamFloat( "Delta", delta );
		SetTriggerEffectParam( "Relativity", strRelativity );
	  }

	  public void TriggerEffect_UnforbidAndEnableUnit( int playerID, string strUnit ) {
		AddTriggerEffect( "Unforbid and Enable Unit" );
		SetTriggerEffectParamInt( "PlayerID", playerID );
		SetTriggerEffectParam( "ProtoUnit", strUnit );
	  }

	  public void TriggerEffect_SetPlayerDefeated( int playerID ) {
		// Uses the Player key, like the other player-wide effects that follow.
		AddTriggerEffect( "Set Player Defeated" );
		SetTriggerEffectParamInt( "Player", playerID );
	  }

	  public void TriggerEffect_PlayerDestroyAllUnits( int playerID ) {
		AddTriggerEffect( "Player Destroy All Units" );
		SetTriggerEffectParamInt( "Player", playerID );
	  }

	  public void TriggerEffect_PlayerDestroyAllBuildings( int playerID ) {
		AddTriggerEffect( "Player Destroy All Buildings" );
		SetTriggerEffectParamInt( "Player", playerID );
	  }

	  public void TriggerEffect_FlareMinimap( int playerID, float duration, string strPos, string strFlashBool ) {
		AddTriggerEffect( "Flare Minimap" );
		// Position and Flash are both ready-made strings, while the player and duration go through
		// the typed setters.
		SetTriggerEffectParamInt( "PlayerID", playerID );
		SetTriggerEffectParamFloat( "Duration", duration );
		SetTriggerEffectParam( "Position", strPos );
		SetTriggerEffectParam( "Flash", strFlashBool );
	  }

	  public void TriggerEffect_FlashUI( string strName, int flashLimit, float colorR, float colorG, float colorB ) {
		// The color is split into three separate float keys; no range is enforced on them here.
		AddTriggerEffect( "Flash UI" );
		SetTriggerEffectParam( "Name", strName );
		SetTriggerEffectParamInt( "FlashLimit", flashLimit );
		SetTriggerEffectParamFloat( "ColorR", colorR );
		SetTriggerEffectParamFloat( "ColorG", colorG );
		SetTriggerEffectParamFloat( "ColorB", colorB );
	  }

	  public void TriggerEffect_CounterAddTimer( string strName, int startTime, int endTime, string strMsg, int eventID ) {
		// Start and Stop are integers, and Event links the timer to an event ID by number.
		AddTriggerEffect( "Counter:Add Timer" );
		SetTriggerEffectParam( "Name", strName );
		SetTriggerEffectParamInt( "Start", startTime );
		SetTriggerEffectParamInt( "Stop", endTime );
		SetTriggerEffectParam( "Msg", strMsg );
		SetTriggerEffectParamInt( "Event", eventID );
	  }

	  public void TriggerEffect_SetLighting( string setName, float fadeTime ) {
        AddTriggerEffect("Set Lighting");
        // The lighting set is named by string and faded in over fadeTime seconds as a float.
        SetTriggerEffectParam("SetName", setName);
        SetTriggerEffectParamFloat("FadeTime", fadeTime);
	}

	  public void TriggerEffect_ArmyBuildBuilding( int armyPlayerID, int armyID, string strUnit, string strPos ) {
		// The building's proto-unit name and the destination point are both passed as text.
		AddTriggerEffect( "Army Build Building" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		SetTriggerEffectParam( "ProtoUnit", strUnit );
		SetTriggerEffectParam( "DstPoint", strPos );
	  }

	  public void TriggerEffect_ArmyFlash( int armyPlayerID, int armyID, float duration ) {
		AddTriggerEffect( "Army Flash" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		SetTriggerEffectParamFloat( "Duration", duration );
	  }

	  public void TriggerEffect_ArmyConvert( int armyPlayerID, int armyID, int playerIDConvert ) {
		AddTriggerEffect( "Army Convert" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		// PlayerID carries playerIDConvert, separate from armyPlayerID, which only identifies the
		// army being acted on.
		SetTriggerEffectParamInt( "PlayerID", playerIDConvert );
	  }

	  public void TriggerEffect_ArmyMove( int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove ) {
		// The two Army Move overloads differ only in EventID; this one omits that key entirely
		// rather than sending a default value.
		AddTriggerEffect( "Army Move" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		SetTriggerEffectParam( "DstPoint", strDestPos );
		SetTriggerEffectParam( "AttackMove", strBoolAttackMove );
	  }

	  public void TriggerEffect_ArmyMove( int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove, int eventID ) {
		AddTriggerEffect( "Army Move" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		SetTriggerEffectParam( "DstPoint", strDestPos );
		SetTriggerEffectParam( "AttackMove", strBoolAttackMove );
		SetTriggerEffectParamInt( "EventID", eventID );
	  }

	  public void TriggerEffect_ArmyDeploy( int armyPlayerID, int armyID, string strUnit, string strPos, int count = 3, string strBoolClear = "false" ) {
		// Delegates with heading 0. In the seven-argument overload heading comes before
		// strBoolClear, so argument positions differ between the two.
		TriggerEffect_ArmyDeploy( armyPlayerID, armyID, strUnit, strPos, count, 0, strBoolClear );
	  }

	  public void TriggerEffect_ArmyDeploy( int armyPlayerID, int armyID, string strUnit, string strPos, int count, int heading, string strBoolClear ) {
		AddTriggerEffect( "Army Deploy" );
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		SetTriggerEffectParam( "ProtoName", strUnit );
		SetTriggerEffectParam( "Location", strPos );
		SetTriggerEffectParamInt( "Count", count );
		SetTriggerEffectParamInt( "Heading", heading );
		SetTriggerEffectParam( "Clear", strBoolClear );
	}

	  public void TriggerEffect_ArmySetStance( int armyPlayerID, int armyID, string stanceStr ) {
		AddTriggerEffect( "Army Set Stance" );
		// The stance is text passed through unchanged.
		SetTriggerEffectParamArmy( "SrcArmy", armyPlayerID, armyID );
		SetTriggerEffectParam( "Stance", stanceStr );
	  }

	  public void TriggerEffect_Diplomacy( int player1ID, string strStatus, int player2ID ) {
		// Diplomacy and Diplomacy One Way send the same three keys and differ only in the effect
		// name.
		AddTriggerEffect( "Diplomacy" );
		SetTriggerEffectParamInt( "Player1", player1ID );
		SetTriggerEffectParam( "Status", strStatus );
		SetTriggerEffectParamInt( "Player2", player2ID );
	  }

	  public void TriggerEffect_DiplomacyOneWay( int player1ID, string strStatus, int player2ID ) {
		AddTriggerEffect( "Diplomacy One Way" );
		SetTriggerEffectParamInt( "Player1", player1ID );
		SetTriggerEffectParam( "Status", strStatus );
		SetTriggerEffectParamInt( "Player2", player2ID );
	  }

	  public void TriggerEffect_GrantResources( int playerID, string strResource, int amount ) {
		// The resource is named by string, and the amount is an integer with no sign check.
		AddTriggerEffect( "Grant Resources" );
		SetTriggerEffectParamInt( "PlayerID", playerID );
		SetTriggerEffectParam( "ResName", strResource );
		SetTriggerEffectParamInt( "Amount", amount );
	  }

	  public void TriggerEffect_RevealerCreate( int playerID, string strRevealerName, string strPos, float distLOS, string strBoolBlackmapOnly ) {
		// RevealerName is the handle later used by TriggerEffect_RevealerSetActiveState, so both
		// calls must use the same name to act on one revealer.
		AddTriggerEffect( "Revealer : Create" );
		SetTriggerEffectParamInt( "PlayerID", playerID );
		SetTriggerEffectParam( "RevealerName", strRevealerName );
		SetTriggerEffectParam( "RevealerLoc", strPos );
		SetTriggerEffectParamFloat( "RevealerLOS", distLOS );
		SetTriggerEffectParam( "BlackmapOnly", strBoolBlackmapOnly );
	  }

	  public void TriggerEffect_RevealerSetActiveState( string strRevealerName, string strBool ) {
		// Refers to the revealer only by name, with no player ID.
		AddTriggerEffect( "Revealer : Set Active State" );
		SetTriggerEffectParam( "RevealerName", strRevealerName );
		SetTriggerEffectParam( "ActiveState", strBool ); 
	  }

	  public void TriggerEffect_AIFunc( int playerID, string strFuncName, int parameter ) {
		// The AI function is named by string and receives a single integer parameter.
		AddTriggerEffect( "AI Func" );
		SetTriggerEffectParamInt( "PlayerID", playerID );
		SetTriggerEffectParam( "FnName", strFuncName );
		SetTriggerEffectParamInt( "Parameter", parameter );
	  }

	  public void TriggerEffect_UnitCreateMulti(int playerID, string strUnit, string strPos, int count, int heading ) {
		// Unlike Unit Create, this sends Count and Heading; the single version below omits both
		// keys.
		AddTriggerEffect( "Unit Create Multi" );
		SetTriggerEffectParamInt( "PlayerID", playerID );
		SetTriggerEffectParam( "ProtoName", strUnit );
		SetTriggerEffectParam( "Location", strPos );
		SetTriggerEffectParamInt( "Count", count );
		SetTriggerEffectParamInt( "Heading", heading );
	  }

	  public void TriggerEffect_UnitCreate( int playerID, string strUnit, string strPos ) {
		AddTriggerEffect( "Unit Create" );
		SetTriggerEffectParamInt( "PlayerID", playerID );
		SetTriggerEffectParam( "ProtoName", strUnit );
		SetTriggerEffectParam( "Location", strPos );
	  }

	  public void TriggerEffect_SetTechStatus( int playerID, int techID, int statusToSet ) {
		// Player, tech and status are all integers, and nothing here checks their meaning.
		AddTriggerEffect( "Set Tech Status" );
		SetTriggerEffectParamInt( "PlayerID", playerID );
		SetTriggerEffectParamInt( "TechID", techID );
		SetTriggerEffectParamInt( "Status", statusToSet );
	  }

	  public void TriggerEffect_FireEvent( int triggerID ) {
		// The trigger ID is sent under EventID, the same key other effects use to link to an
		// event.
		AddTriggerEffect( "Fire Event" );
		SetTriggerEffectParamInt( "EventID", triggerID );
	  }

	  public void TriggerEffect_RenderFogBlackMap( string boolShowFog, string boolShowBlackMap ) {
		// Fog and black-map visibility are two separate text flags, set independently.
		AddTriggerEffect( "Render Fog/Black Map" );
		SetTriggerEffectParam( "Fog", boolShowFog );
		SetTriggerEffectParam( "Black", boolShowBlackMap );
	  }

	  public void TriggerEffect_PlaySoundSet( string strSetName ) {
		AddTriggerEffect( "Play SoundSet" );
		SetTriggerEffectParam( "SetName", strSetName );
	  }

	  public void TriggerEffect_AttachEffect(int unitID, string filename) {
        // The effect file name is sent as given and attached to the unit under SrcObject.
        AddTriggerEffect("Attach Effect");
      	SetTriggerEffectParamUnit("SrcObject", unitID);
        SetTriggerEffectParam("Filename", filename);
      }



    /* END TRIGGER EFFECTS */






	/* MATH */

	public Vector<float> VectorMetersToFraction(Vector<float> v) 
	{
		// Converts each horizontal axis separately through XMetersToFraction and
		// ZMetersToFraction. Only X and Z are set, so any other component keeps whatever a new
		// Vector<float>() starts with.
		return new Vector<float>() 
		{
			X = XMetersToFraction(v.X),
			Z = ZMetersToFraction(v.Z)
		};
	}

	public Vector<float> VectorFractionToMeters(Vector<float> v)
	{
		// Inverse of VectorMetersToFraction through the matching per-axis converters; again only X
		// and Z are carried over.
		return new Vector<float>() 
		{
			X = XFractionToMeters(v.X),
			Z = ZFractionToMeters(v.Z)
		};
	}

	public float VectorDistance(Vector<float> a, Vector<float> b) 
	{
		// Distance in the X–Z plane only. For a at (0, 0) and b at (3, 4) in X and Z, dx is -3, dz
		// is -4 and the result is 5. Both points must use the same units, meters or fractions,
		// since nothing here converts them.
		var dx = a.X - b.X;
		var dz = a.Z - b.Z;
		// The square root is taken in double by Math.Sqrt and cast back to float.
		return (float)Math.Sqrt(dx * dx + dz * dz);
	}
	
	public List<int> GenerateRandomAttackIndexList(int numAttacks)
	{
		// Builds the list 0 through numAttacks minus 1. A zero or negative count leaves both loops
		// skipped and returns an empty list.
		List<int> numbers = new List<int>();
		for (int i = 0; i < numAttacks; i++) 
		{
			numbers.Add(i);
		}
		
		List<int> randomNumbers = new List<int>();
		// Draws without replacement: each pass picks a position among the i + 1 entries left,
		// appends that entry and removes it, so every index appears exactly once. For numAttacks
		// 3, picking position 1 from [0, 1, 2] yields 1 and leaves [0, 2]; the next pass picks
		// from two, and the last takes the only one left.
		for (int i = numAttacks - 1; i >= 0; --i)
		{
			// RandomMap.RandInt(0, i) must return a value from 0 to i, because numbers holds
			// exactly i + 1 entries at this point.
			int selection = RandomMap.RandInt(0, i);
			randomNumbers.Add(numbers[selection]);
			numbers.RemoveAt(selection);
		}
		return randomNumbers;
	}
}
