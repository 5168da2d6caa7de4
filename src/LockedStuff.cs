/*
 * Defines the serializable save records for unlock state and the current selection, plus a binder
 * that limits which type a save stream may produce. The three data classes hold only public int
 * fields and no methods, so serializing them just copies those values. LockedStuffBinder is built
 * with the one type a caller expects. During deserialization it answers every type lookup with
 * that type or throws.
 */
using UnityEngine;

/// <summary>
/// One public int per character, each named after that character. A serializer that matches members
/// by name loses the link to values already stored under a field's old name if that field is
/// renamed or removed.
/// </summary>
[System.Serializable]
class LockedCharacters
{
	public int randomUnlocked;
	public int supermadcowUnlocked;
	public int pigUnlocked;
	public int trexUnlocked;
	public int kylethellamaUnlocked;
	public int squirrelUnlocked;
	public int robberUnlocked;
	public int armyDudeUnlocked;
	public int cavemanUnlocked;
	public int mimeUnlocked;
	public int mountainManUnlocked;
	public int yetiUnlocked;
	public int ninjaUnlocked;
	public int golferUnlocked;
	public int chickenUnlocked;
	public int cookUnlocked;
	public int genghisUnlocked;
	public int babyUnlocked;
	public int footballerUnlocked;
	public int unicornUnlocked;
	public int alienUnlocked;
	public int dogUnlocked;
	public int luchadorUnlocked;
	public int magicianUnlocked;
	public int clownUnlocked;
	public int creepyClownUnlocked;
	public int botUnlocked;
	public int ratUnlocked;
	public int sheriffUnlocked;
	public int constructionUnlocked;
	public int detectiveUnlocked;
	public int penguinUnlocked;
	public int discoUnlocked;
	public int wolfUnlocked;
	public int yesManUnlocked;
	public int wizardUnlocked;
	public int samuraiUnlocked;
	public int pingpongUnlocked;
	public int elvisUnlocked;
	public int hockeyUnlocked;
	public int sheepUnlocked;
	public int robinhoodUnlocked;
	public int soccerUnlocked;
	public int coyoteUnlocked;
	public int judgeUnlocked;
	public int dentistUnlocked;
	public int basketballUnlocked;
	public int eskimoUnlocked;
	public int hipsterUnlocked;
	public int tennisUnlocked;
	public int plumberUnlocked;
	public int godfatherUnlocked;
	public int lumberjackUnlocked;
	public int rockstarUnlocked;
	public int pilotUnlocked;
	public int stewartUnlocked;
	public int policeUnlocked;
	public int fireUnlocked;
	public int vikingUnlocked;
	public int mormonUnlocked;
	public int hunterUnlocked;
	public int sasqUnlocked;
	public int grimUnlocked;
	public int jackUnlocked;
	public int queenUnlocked;
	public int kingUnlocked;
	public int lifeguardUnlocked;
	public int konaUnlocked;
	public int musclesUnlocked;
	public int surferUnlocked;
	public int sharksuitUnlocked;
	public int couchUnlocked;
	public int flickUnlocked;
	public int armchairUnlocked;
	public int bingeUnlocked;
	public int criticUnlocked;
	public int actressUnlocked;
	public int snorkUnlocked;
	public int tricerUnlocked;
	public int sombreroUnlocked;
	public int monkeyUnlocked;
	public int saberUnlocked;
	public int abeUnlocked;
	public int libUnlocked;
	public int napUnlocked;
	public int mammothUnlocked;
	public int goldenUnlocked;
	public int thinkUnlocked;
	public int danUnlocked;
	public int homieDUnlocked;
	public int pugWUnlocked;
	public int krkUnlocked;
	public int horseUnlocked;
	public int lastUnlocked;
	public int nubUnlocked;
	public int lnkUnlocked;
	public int kazUnlocked;
	public int nicUnlocked;
	public int userUnlocked;
	public int vedUnlocked;
	public int naxUnlocked;
	public int razorUnlocked;
	public int pokeUnlocked;
	public int sallyUnlocked;
	public int intelUnlocked;
	public int foeyUnlocked;
	public int fuzionUnlocked;
	public int adamUnlocked;
}

/// <summary>
/// Same shape as the character record but for the three unicycles; it has no behaviour of its own.
/// </summary>
[System.Serializable]
class LockedUnicycles
{	
	public int standardUniUnlocked;
	public int goldenUniUnlocked;
	public int realGoldenUniUnlocked;
}

/// <summary>
/// Serializable holder for one chosen index: the character or unicycle selection, and the
/// character or unicycle the scoring uses.
/// </summary>
[System.Serializable]
class SavedSelection
{
	public int selectionSerialized;
}

/// <summary>
/// Allows the one save class it is given and nothing else when a save file is read.
/// </summary>
sealed class LockedStuffBinder : System.Runtime.Serialization.SerializationBinder
{
	/// <summary>
	/// The single type this binder resolves; set once in the constructor and never reassigned, so a
	/// null argument fails at the first lookup.
	/// </summary>
	private System.Type allowed;

	public LockedStuffBinder(System.Type allowedType)
	{
		allowed = allowedType;
	}

	/// <summary>
	/// Called for each type named in the incoming stream. The assembly name is ignored and only the
	/// type's full name is compared.
	/// </summary>
	public override System.Type BindToType(string assemblyName, string typeName)
	{
		// Exact, case-sensitive comparison with FullName. These classes sit in no namespace, so
		// for typeof(LockedUnicycles) the name to match is just LockedUnicycles, and a stream
		// naming LockedCharacters falls through to the throw.
		if (typeName == allowed.FullName)
		{
			return allowed;
		}

		// Throwing instead of returning null, which would let the formatter bind the type itself,
		// stops the whole read, so a stream naming any other type produces no object.
		throw new System.Runtime.Serialization.SerializationException("Unexpected type in save file: " + typeName);
	}
}
