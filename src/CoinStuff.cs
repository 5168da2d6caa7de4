/*
 * Keeps the coin counts in static fields and saves them with BinaryFormatter to a file in
 * Application.persistentDataPath. Start loads the file first. If coinsTotalSinceDownload is zero
 * and the pig is owned, it seeds that total from Loader.coinsTotalSinceDownloadOld plus 5000 and
 * saves. It then records the count at start. Loading goes through CoinCounterBinder, which accepts
 * only the CoinCounter type.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;

public class CoinStuff : MonoBehaviour
{
    public static int coinCount;
    public static int beginningCoinAmount;

    public static int coinsTotalSinceDownload;

    void Start()
    {
        CoinStuffLoad();

        // Example: an old total of 1200 gives 6200. It is saved at once, so the seed applies only
        // while the stored total is zero.
        if ((coinsTotalSinceDownload == 0) && (ScrollRectSnapController_CharSelect.pigOwned == true))
        {
            coinsTotalSinceDownload = Loader.coinsTotalSinceDownloadOld + 5000;
            CoinStuffSave();
        }

        // Snapshot of the count as loaded.
        beginningCoinAmount = coinCount;
    }

    public static void CoinStuffSave()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // File.Create overwrites any existing file, and both counts are written on every save.
        FileStream saveFile = File.Create(Application.persistentDataPath + "/junk.smc");
        CoinCounter data = new CoinCounter();

        data.coinCountSerialized = coinCount;

        data.coinsTotalSinceDownloadSerialized = coinsTotalSinceDownload;

        bf.Serialize(saveFile, data);
        saveFile.Close();
    }

    public void CoinStuffLoad()
    {
        if (File.Exists(Application.persistentDataPath + "/junk.smc"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // A type name other than CoinCounter's full name makes the binder throw
            // SerializationException out of Deserialize, and nothing here catches it.
            bf.Binder = new CoinCounterBinder();
            FileStream saveFile = File.Open(Application.persistentDataPath + "/junk.smc", FileMode.Open);
            CoinCounter data = (CoinCounter)bf.Deserialize(saveFile);
            saveFile.Close();

            coinCount = data.coinCountSerialized;
            coinsTotalSinceDownload = data.coinsTotalSinceDownloadSerialized;
        }
        else
        {
            // With no file only coinCount is reset; coinsTotalSinceDownload keeps whatever the
            // static field already held.
            coinCount = 0;
        }
    }
}//class

[System.Serializable] //http://answers.unity3d.com/questions/979808/saving-and-loading-script-not-working.html
class CoinCounter
{
    public int coinCountSerialized;

    public int coinsTotalSinceDownloadSerialized;
}

/// <summary>
/// Maps only CoinCounter's full type name, whatever the assembly name, and throws for anything
/// else.
/// </summary>
sealed class CoinCounterBinder : SerializationBinder
{
    public override System.Type BindToType(string assemblyName, string typeName)
    {
        if (typeName == typeof(CoinCounter).FullName)
        {
            return typeof(CoinCounter);
        }

        throw new SerializationException("Unexpected type in save file: " + typeName);
    }
}
