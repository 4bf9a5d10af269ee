/*
 * Stores the player's save data as JSON in the persistent data folder. LoadGameData reads
 * GameData_2.json with JsonUtility and returns null when the file is missing or empty.
 * CreateGamedata writes the first copy only if no file exists, and SaveGameData overwrites it only
 * if it already exists, so CreateGamedata has to run once before saves take effect. Both write
 * through gamedataToString, which builds the JSON text by hand, and LoadOldGameData reads the
 * older GameData.json layout.
 */
using UnityEngine;
using System.IO;

public class JsonMana : MonoBehaviour {

    private static string FileName = "/GameData_2.json";
    /// <summary>
    /// Read once, when the class is first used.
    /// </summary>
    private static string DataPath = Application.persistentDataPath;

    public JsonMana()
    {

    }

    public static gamedata LoadGameData()
    {
        if (!File.Exists(DataPath + FileName))
        {
            return null;
        }
        StreamReader sr = new StreamReader(DataPath + FileName);
        if (sr == null)
        {
            return null;
        }

        string data = sr.ReadToEnd();
        if (data.Length > 0)
        {
            gamedata fromjson = JsonUtility.FromJson<gamedata>(data);
            sr.Close();
            sr.Dispose();
            return fromjson;
        }
        else
        {
            sr.Close();
            sr.Dispose();
            return null;
        }
    }

    public static bool SaveGameData(gamedata data)
    {
        // Returns false without writing when the file hasn't been created yet.
        if (!File.Exists(DataPath + FileName))
        {
            return false;
        }
        // FileMode.Create truncates the existing file before the new text is written.
        FileStream sw2 = new FileStream(DataPath + FileName, FileMode.Create);
        StreamWriter sw = new StreamWriter(sw2);
        sw.Write(gamedataToString(data));
        sw.Close();
        sw.Dispose();
        sw2.Close();
        sw2.Dispose();
        return true;
    }

    
    public static bool CreateGamedata(gamedata data)
    {

        if (!File.Exists(DataPath + FileName))
        {
            // CreateNew throws if the file appears between the check above and this call.
            FileStream fs1 = new FileStream(DataPath + FileName, FileMode.CreateNew);
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(gamedataToString(data));
            fs1.Write(bytes, 0, bytes.Length);
            if (fs1 != null)
            {
                fs1.Close();
                fs1.Dispose();
            }
        }
        else
        {
            return false;
        }
        return true;

    }

    private static string gamedataToString(gamedata data)
    {
       
        string jsonData = string.Empty;
        // Example: diamond 50, record 12 and one skin with id 0, selected and unlocked, gives
        // {"diamond": 50,"record": 12,"skinList":[{"id": 0,"isSelected": 1,"isUnlock": 1}]}.
        jsonData += "{\"diamond\": " + data.diamond + ",\"record\": " + data.record+",";
        jsonData += "\"skinList\":[";
        // skinList must not be null. An empty array yields "skinList":[].
        for (int n = 0; n < data.skinList.Length; n++)
        {
            jsonData += "{"+ "\"id\": " + data.skinList[n].id + ",\"isSelected\": " + data.skinList[n].isSelected + ",\"isUnlock\": " + data.skinList[n].isUnlock + "}";
            // A comma goes between entries only, never after the last one.
            if (n != data.skinList.Length - 1)
            {
                jsonData += ",";
            }
            
        }
        jsonData += "]}";
        return jsonData;
    }


    
    /// <summary>
    /// Reads the earlier save file, whose skins carry a name and an id but no selected or unlock
    /// flags.
    /// </summary>
    public static OldGameData LoadOldGameData()
    {
        if (!File.Exists(DataPath + "/GameData.json"))
        {
            return null;
        }
        StreamReader sr = new StreamReader(DataPath + "/GameData.json");
        if (sr == null)
        {
            return null;
        }

        string data = sr.ReadToEnd();
        if (data.Length > 0)
        {
            OldGameData fromjson = JsonUtility.FromJson<OldGameData>(data);
            sr.Close();
            sr.Dispose();
            return fromjson;
        }
        else
        {
            sr.Close();
            sr.Dispose();
            return null;
        }
    }
}
