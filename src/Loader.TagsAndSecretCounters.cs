/*
 * Tracks gameplay events as counters, unlocks secrets when a counter reaches its limit, and saves
 * or loads all progress to one binary file. Each event method increments a Loader counter and
 * compares it against a limit field, setting both the lasting unlocked flag and a ThisPlay flag.
 * The counters and flags that these methods change are the same Loader fields that the save method
 * copies into a SecretUnlockVariables object. The load method copies them back from that object.
 * Saving after an event keeps the new progress. Loading replaces the in-memory values with
 * whatever the file holds. SecretUnlockVariablesBinder limits the types that loading will build
 * from the file.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;//For saving script
using System.IO; //For saving script
using System;


public partial class Loader : MonoBehaviour {

	/// <summary>
	/// Tag names for Unity tag comparisons. They are public static and not readonly, so any code
	/// can reassign them. Each value must match a tag defined in the project's Tag Manager for a
	/// comparison to succeed.
	/// </summary>
	public static string playerTag = "Player";
	public static string bulletTag = "Bullet"; 
	public static string bulletAfterDiedTag = "BulletAfterDied";
	public static string airplaneTag = "Airplane";
	public static string meteorTag = "Meteor";
	public static string WOTag = "WorldObject";
	public static string WOMoving2Tag = "WorldObjectMovingLane2";
	public static string WOMoving4Tag = "WorldObjectMovingLane4";
	public static string WOMoving6Tag = "WorldObjectMovingLane6";
	public static string coinForGiftTag = "CoinForGift";
	public static string jumpTag = "JumpTrigger";

	/// <summary>
	/// Counts one hit and unlocks when the count reaches secretGrimLimit. The check is &gt;= and is
	/// guarded by the unlocked flag, so only the call that crosses the limit sets
	/// secretGrimUnlockedThisPlay. For example, with a limit of 3, the third call sets both flags,
	/// and later calls only keep raising the counter.
	/// </summary>
	public void SecretGrimHit()
	{
		secretHitGrimReaperCounter++;
		if ( secretHitGrimReaperCounter >= secretGrimLimit && secretGrimUnlocked == false )
		{
			secretGrimUnlockedThisPlay = true;
			secretGrimUnlocked = true;
		}
	}

	/// <summary>
	/// Only counts. No unlock is tied to this counter here, but the value is saved and restored
	/// with the others.
	/// </summary>
	public void PrizeMachineDuplicate()
	{
		prizeMachineDuplicateCounter++;
	}

	/// <summary>
	/// Same pattern as SecretGrimHit, with secretSurferHitCounter checked against
	/// secretSharksuitLimit.
	/// </summary>
	public void SecretSurferHit()
	{   
		secretSurferHitCounter++;
		if ( secretSurferHitCounter >= secretSharksuitLimit && secretSharksuitUnlocked == false )
		{
			secretSharksuitUnlockedThisPlay = true;
			secretSharksuitUnlocked = true;
		}

	}

	/// <summary>
	/// One ad view advances five unlocks. The five ifs are independent, so a single call can unlock
	/// several secrets when their limits are met together. For example, if two limits were both 5,
	/// the fifth call would set both pairs of flags. The counter keeps growing after every one is
	/// unlocked.
	/// </summary>
	public void WatchedAd()
	{   
		secretWatchedAdCounter++;
		if ( secretWatchedAdCounter >= secretCouchPotatoLimit && secretCouchPotatoUnlocked == false )
		{
			secretCouchUnlockedThisPlay = true;
			secretCouchPotatoUnlocked = true;
		}
		if ( secretWatchedAdCounter >= secretFlickLimit && secretFlickUnlocked == false )
		{
			secretFlickUnlockedThisPlay = true;
			secretFlickUnlocked = true;
		}
		if ( secretWatchedAdCounter >= secretArmchairLimit && secretArmchairUnlocked == false )
		{
			secretArmchairUnlockedThisPlay = true;
			secretArmchairUnlocked = true;
		}
		if ( secretWatchedAdCounter >= secretBingeLimit && secretBingeUnlocked == false )
		{
			secretBingeUnlockedThisPlay = true;
			secretBingeUnlocked = true;
		}
		if ( secretWatchedAdCounter >= secretCriticLimit && secretCriticUnlocked == false )
		{
			secretCriticUnlockedThisPlay = true;
			secretCriticUnlocked = true;
		}
	}

	public void helipadLanding()
	{
	}

	/// <summary>
	/// Same pattern, with collectedOscarCounter checked against secretActressLimit.
	/// </summary>
	public void CollectedOscar()
	{
		collectedOscarCounter++;
		if (collectedOscarCounter>=secretActressLimit && secretActressUnlocked == false)
		{
			secretActressUnlockedThisPlay = true;
			secretActressUnlocked = true;
		}
	}

	/// <summary>
	/// Copies every tracked counter and unlock flag into a new SecretUnlockVariables and writes it
	/// to the save file. File.Create replaces any earlier file, so each save is a full snapshot
	/// rather than a partial update. Any field of the data class not assigned below is written with
	/// its default value of false or 0.
	/// </summary>
	public void SerializeSecretUnlockVariablesSave()
	{
		BinaryFormatter bf = new BinaryFormatter();
		// This path must stay identical to the one checked and opened in
		// SerializeSecretUnlockVariablesLoad, or saved progress will not be found.
		FileStream file = File.Create(Application.persistentDataPath + "/secretUnlockVariables.smc");
		SecretUnlockVariables data = new SecretUnlockVariables();
		data.secretYetiUnlockedAlreadySerializable = secretYetiUnlocked;
		data.secretSheriffUnlockedAlreadySerializable = secretSheriffUnlocked;
		data.policeCarRunIntoCounterSerializable = policeCarRunIntoCounter;
		data.secretGodfatherUnlockedAlreadySerializable = secretGodfatherUnlocked;
		data.gamesPlayedSinceDownloadCounterSerialiable = gamesSinceDownloadCounter;
		data.shotPersonCounterSerializable = shotPersonCounter;
		data.hitTreeAndBushCounterSerializable = treeAndBushHitCounter;
		data.secretLumberjackUnlockedAlreadySerializable = secretLumberjackUnlocked;
		data.secretRockstarUnlockedAlreadySerializable = secretRockstarUnlocked;
		data.airplaneHitCounterSerializable = airplaneHitCounter;
		data.secretPilotUnlockedAlreadySerializable = secretPilotUnlocked;
		data.secretStewartUnlockedAlreadySerializable = secretStewartUnlocked;
		data.carRanIntoCounterSerializable = carRunIntoCounter;
		data.secretPoliceUnlockedAlreadySerializable = secretPoliceUnlocked;
		data.fireHydrantRunIntoCounterSerializable = fireHydrantRunIntoCounter;
		data.secretFireUnlockedAlreadySerializable = secretFireUnlocked;
		data.waterDeathCounterSerializable = waterDeathCounter;
		data.secretVikingUnlockedAlreadySerializable = secretVikingUnlocked;
		data.frontDoorHitCounterSerializable = frontDoorHitCounter;
		data.secretMormonUnlockedAlreadySerializable = secretMormonUnlocked;
		data.deerRunIntoCounterSerializable = deerRunIntoCounter;
		data.secretHunterUnlockedAlreadySerializable = secretHunterUnlocked;
		data.coinsPickedUpCounterSerializable = coinsPickedUpCounter;
		// The Old field is stored in the coinsTotalSinceDownloading slot, and load reads it back
		// from the same slot.
		data.coinsTotalSinceDownloadingSerializable = coinsTotalSinceDownloadOld;
		data.secretHitSasqCounterSerializable = secretHitSasquatchCounter;
		data.secretSasqUnlockedAlreadySerializable = secretSasqUnlocked;
		data.secretHitGrimReaperCounterSerializable = secretHitGrimReaperCounter;
		data.secretGrimUnlockedAlreadySerializable = secretGrimUnlocked;
		data.secretJackUnlockedAlreadySerializable = secretJackUnlocked;
		data.secretQueenUnlockedAlreadySerializable = secretQueenUnlocked;
		data.secretKingUnlockedAlreadySerializable = secretKingUnlocked;
		data.prizeMachineDuplicateCounterSerializable = prizeMachineDuplicateCounter;
		data.secretSurferHitCounterSerializable = secretSurferHitCounter;
		data.secretSharksuitUnlockedAlreadySerializable = secretSharksuitUnlocked;
		data.secretWatchedAdCounterSerializable = secretWatchedAdCounter;
		data.secretCouchPotatoUnlockedAlreadySerializable = secretCouchPotatoUnlocked;
		data.secretFlickUnlockedAlreadySerializable = secretFlickUnlocked;
		data.secretArmchairUnlockedAlreadySerializable = secretArmchairUnlocked;
		data.secretBingeUnlockedAlreadySerializable = secretBingeUnlocked;
		data.secretCriticUnlockedAlreadySerializable = secretCriticUnlocked;
		data.helipadLandingCounterSerializable = helipadLandingCounter;
		data.secretActressUnlockedAlreadySerializable = secretActressUnlocked;
		data.collectedOscarCounterSerializable = collectedOscarCounter;
		data.objectOnRoofCounterSerializable = objectOnRoofCounter;
		data.playerHitMeteorCounterSerializable = playerHitMeteorCounter;
		data.treeAndBushRunIntoCounterSerializable = treeAndBushRunIntoCounter;
		data.ranIntoOldManNewspaper1CounterSerializable = ranIntoOldManNewspaper1Counter;
		data.redTruckRanIntoCounterSerializable = redTruckRanIntoCounter;
		// The RedDress counter is stored in the YellowShoes field and restored from that same
		// field on load, so the value round-trips as long as both sides keep this pairing.
		data.ranIntoLadyYellowShoesCounterSerializable = ranIntoLadyRedDressCounter;
		data.ranIntoTallGreenBushCounterSerializable = ranIntoTallGreenBushCounter;
		data.shotUpperWindowCounterSerializable = shotUpperWindowCounter;
		data.shotOrangeCarCounterSerializable = shotOrangeCarCounter;
		data.RanIntoStreetlightCounterSerializable = RanIntoStreetlightCounter;
		data.ranIntoPurpleTukTukCounterSerializable = ranIntoPurpleTukTukCounter;

		bf.Serialize(file, data);
		// Closing flushes the serialized bytes to disk and releases the file for the next save or
		// load.
		file.Close();
	}

	/// <summary>
	/// Restores every value the save method writes, using the same field pairing. If the file does
	/// not exist, nothing changes and the fields keep their current values. A file that cannot be
	/// deserialized makes Deserialize throw, and this method does not catch the exception.
	/// </summary>
	private void SerializeSecretUnlockVariablesLoad()
	{
		if(File.Exists(Application.persistentDataPath +"/secretUnlockVariables.smc"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			// With this binder, deserialization accepts only the SecretUnlockVariables type name.
			// Any other type name in the stream raises SerializationException before an object is
			// built.
			bf.Binder = new SecretUnlockVariablesBinder();
			FileStream file = File.Open(Application.persistentDataPath + "/secretUnlockVariables.smc", FileMode.Open);
			SecretUnlockVariables data = (SecretUnlockVariables)bf.Deserialize(file);
			// The stream is closed before the copy-back, so the file is released as soon as the
			// data is in memory.
			file.Close();
			secretYetiUnlocked = data.secretYetiUnlockedAlreadySerializable;
			secretSheriffUnlocked = data.secretSheriffUnlockedAlreadySerializable;
			policeCarRunIntoCounter = data.policeCarRunIntoCounterSerializable;
			secretGodfatherUnlocked = data.secretGodfatherUnlockedAlreadySerializable;
			gamesSinceDownloadCounter = data.gamesPlayedSinceDownloadCounterSerialiable;
			shotPersonCounter = data.shotPersonCounterSerializable;
			treeAndBushHitCounter = data.hitTreeAndBushCounterSerializable;
			secretLumberjackUnlocked = data.secretLumberjackUnlockedAlreadySerializable;
			secretRockstarUnlocked = data.secretRockstarUnlockedAlreadySerializable;
			airplaneHitCounter = data.airplaneHitCounterSerializable;
			secretPilotUnlocked = data.secretPilotUnlockedAlreadySerializable;
			secretStewartUnlocked = data.secretStewartUnlockedAlreadySerializable;
			carRunIntoCounter = data.carRanIntoCounterSerializable;
			secretPoliceUnlocked = data.secretPoliceUnlockedAlreadySerializable;
			fireHydrantRunIntoCounter = data.fireHydrantRunIntoCounterSerializable;
			secretFireUnlocked = data.secretFireUnlockedAlreadySerializable;
			waterDeathCounter = data.waterDeathCounterSerializable;
			secretVikingUnlocked = data.secretVikingUnlockedAlreadySerializable;
			frontDoorHitCounter = data.frontDoorHitCounterSerializable;
			secretMormonUnlocked = data.secretMormonUnlockedAlreadySerializable;
			deerRunIntoCounter = data.deerRunIntoCounterSerializable;
			secretHunterUnlocked = data.secretHunterUnlockedAlreadySerializable;
			coinsPickedUpCounter = data.coinsPickedUpCounterSerializable;
			coinsTotalSinceDownloadOld = data.coinsTotalSinceDownloadingSerializable;
			secretHitSasquatchCounter = data.secretHitSasqCounterSerializable;
			secretSasqUnlocked = data.secretSasqUnlockedAlreadySerializable;
			secretHitGrimReaperCounter = data.secretHitGrimReaperCounterSerializable;
			secretGrimUnlocked = data.secretGrimUnlockedAlreadySerializable;
			secretJackUnlocked = data.secretJackUnlockedAlreadySerializable;
			secretQueenUnlocked = data.secretQueenUnlockedAlreadySerializable;
			secretKingUnlocked = data.secretKingUnlockedAlreadySerializable;
			prizeMachineDuplicateCounter = data.prizeMachineDuplicateCounterSerializable;
			secretSurferHitCounter = data.secretSurferHitCounterSerializable;
			secretSharksuitUnlocked = data.secretSharksuitUnlockedAlreadySerializable;
			secretWatchedAdCounter = data.secretWatchedAdCounterSerializable;
			secretCouchPotatoUnlocked = data.secretCouchPotatoUnlockedAlreadySerializable;
			secretFlickUnlocked = data.secretFlickUnlockedAlreadySerializable;
			secretArmchairUnlocked = data.secretArmchairUnlockedAlreadySerializable;
			secretBingeUnlocked = data.secretBingeUnlockedAlreadySerializable;
			secretCriticUnlocked = data.secretCriticUnlockedAlreadySerializable;
			helipadLandingCounter = data.helipadLandingCounterSerializable;
			secretActressUnlocked = data.secretActressUnlockedAlreadySerializable;
			collectedOscarCounter = data.collectedOscarCounterSerializable;
			objectOnRoofCounter = data.objectOnRoofCounterSerializable;
			playerHitMeteorCounter = data.playerHitMeteorCounterSerializable;
			treeAndBushRunIntoCounter = data.treeAndBushRunIntoCounterSerializable;
			ranIntoOldManNewspaper1Counter = data.ranIntoOldManNewspaper1CounterSerializable;
			redTruckRanIntoCounter = data.redTruckRanIntoCounterSerializable;
			ranIntoLadyRedDressCounter = data.ranIntoLadyYellowShoesCounterSerializable;
			ranIntoTallGreenBushCounter = data.ranIntoTallGreenBushCounterSerializable;
			shotUpperWindowCounter = data.shotUpperWindowCounterSerializable;
			shotOrangeCarCounter = data.shotOrangeCarCounterSerializable;
			RanIntoStreetlightCounter = data.RanIntoStreetlightCounterSerializable;
			ranIntoPurpleTukTukCounter = data.ranIntoPurpleTukTukCounterSerializable;
		}
	}
}


// Only lets the save file resolve to the save data class.
sealed class SecretUnlockVariablesBinder : SerializationBinder
{
	/// <summary>
	/// BinaryFormatter calls this to resolve type names read from the stream. It matches the full
	/// type name only and ignores assemblyName. Renaming the data class or moving it into a
	/// namespace makes existing save files fail here.
	/// </summary>
	public override Type BindToType(string assemblyName, string typeName)
	{
		if (typeName == typeof(SecretUnlockVariables).FullName)
		{
			return typeof(SecretUnlockVariables);
		}
		throw new SerializationException("Unexpected type in save file: " + typeName);
	}
}


/// <summary>
/// Data carrier for the save file. BinaryFormatter writes each field under its own name and reads
/// it back by that name. The field names are therefore part of the file format and should stay
/// exactly as they are, misspellings included.
/// </summary>
[System.Serializable]
class SecretUnlockVariables
{
	public bool secretYetiUnlockedAlreadySerializable;
	public bool secretSheriffUnlockedAlreadySerializable;
	public int policeCarRunIntoCounterSerializable;
	public int gamesPlayedSinceDownloadCounterSerialiable;
	public bool secretGodfatherUnlockedAlreadySerializable;
	public int shotPersonCounterSerializable;
	public int hitTreeAndBushCounterSerializable;
	public bool secretLumberjackUnlockedAlreadySerializable;
	public bool secretRockstarUnlockedAlreadySerializable;
	public int airplaneHitCounterSerializable;
	public bool secretPilotUnlockedAlreadySerializable;
	public bool secretStewartUnlockedAlreadySerializable;
	public int carRanIntoCounterSerializable;
	public bool secretPoliceUnlockedAlreadySerializable;
	public int fireHydrantRunIntoCounterSerializable;
	public bool secretFireUnlockedAlreadySerializable;
	public int waterDeathCounterSerializable;
	public bool secretVikingUnlockedAlreadySerializable;
	public int frontDoorHitCounterSerializable;
	public bool secretMormonUnlockedAlreadySerializable;
	public int deerRunIntoCounterSerializable;
	public bool secretHunterUnlockedAlreadySerializable;
	public int coinsPickedUpCounterSerializable;
	public int coinsTotalSinceDownloadingSerializable;
	public int secretHitSasqCounterSerializable;
	public bool secretSasqUnlockedAlreadySerializable;
	public int secretHitGrimReaperCounterSerializable;
	public bool secretGrimUnlockedAlreadySerializable;
	public bool secretJackUnlockedAlreadySerializable;
	public bool secretQueenUnlockedAlreadySerializable;
	public bool secretKingUnlockedAlreadySerializable;
	public int prizeMachineDuplicateCounterSerializable;
	public int secretSurferHitCounterSerializable;
	public bool secretSharksuitUnlockedAlreadySerializable;
	public int secretWatchedAdCounterSerializable;
	public bool secretCouchPotatoUnlockedAlreadySerializable;
	public bool secretFlickUnlockedAlreadySerializable;
	public bool secretArmchairUnlockedAlreadySerializable;
	public bool secretBingeUnlockedAlreadySerializable;
	public bool secretCriticUnlockedAlreadySerializable;
	public int helipadLandingCounterSerializable;
	public int collectedOscarCounterSerializable;
	public bool secretActressUnlockedAlreadySerializable;
	public int shotOscarCounterSerializable;
	public bool secretGoldenUnlockedAlreadySerializable;
	public int objectOnRoofCounterSerializable;
	public int playerHitMeteorCounterSerializable;
	public bool secretThinkUnlockedAlreadySerializable;
	public int treeAndBushRunIntoCounterSerializable;
	public bool secretDanUnlockedAlreadySerializable;
	public bool secrethomieDUnlockedAlreadySerializable;
	public bool secretKreekUnlockedAlreadySerializable;
	public int ranIntoOldManNewspaper1CounterSerializable;
	public bool secretLastUnlockedAlreadySerializable;
	public int redTruckRanIntoCounterSerializable;
	public bool secretNubUnlockedAlreadySerializable;
	public int ranIntoLadyYellowShoesCounterSerializable;
	public bool secretLnkUnlockedAlreadySerializable;
	public int ranIntoTallGreenBushCounterSerializable;
	public bool secretKazokUnlockedAlreadySerializable;
	public bool secretNicUnlockedAlreadySerializable;
	public int shotUpperWindowCounterSerializable;
	public int shotOrangeCarCounterSerializable;
	public bool secretUserUnlockedAlreadySerializable;
	public int RanIntoStreetlightCounterSerializable;
	public bool secretVedUnlockedAlreadySerializable;
	public bool secretNaxUnlockedAlreadySerializable;
	public bool secretRazorUnlockedAlreadySerializable;
	public bool secretPokeUnlockedAlreadySerializable;
	public bool secretSallyUnlockedAlreadySerializable;
	public bool secretIntelUnlockedAlreadySerializable;
	public bool secretFoeyUnlockedAlreadySerializable;
	public bool secretFuzionUnlockedAlreadySerializable;
	public bool secretAdamUnlockedAlreadySerializable;
	public int ranIntoPurpleTukTukCounterSerializable;
}
