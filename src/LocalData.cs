/*
 * Serializable data shapes for JsonUtility. gamedata is the current save, holding the diamond
 * count, the record and per-skin flags. OldGameData is the earlier save layout. localanguage holds
 * the on-screen strings for each language as languagemember sets.
 */
using UnityEngine;


[System.Serializable]
public class languagemember{
	public string GAMENAME;

	public string SCORE;
	public string BEST;
	public string TAPTOSTART;



	}

[System.Serializable]
public class refencenes
{
    /// <summary>
    /// Stored as an int: bStyleBack sets the new choice to 1 and the previous choice to 0.
    /// </summary>
    public int isSelected;
    /// <summary>
    /// bStyleSelect treats 1 as unlocked and sets it to 1 when a skin is bought.
    /// </summary>
    public int isUnlock;
    public int id;

   
}

[System.Serializable]
public class gamedata
{
    public int diamond;
    public int record;
    /// <summary>
    /// Indexed by skin position, which must match the order of the buttons in the style panel.
    /// </summary>
    public refencenes[] skinList;

   
}

[System.Serializable]
public class OldRefencenes
{
    public string name;
    public int id;

}

[System.Serializable]
public class OldGameData
{
    public int diamond;
    public int record;
    public OldRefencenes[] skinList;

}

[System.Serializable]
public class audiostatus{

	
		public bool Cut;
		public bool Score;
		public bool Backgroud;
}

[System.Serializable]
public class localanguage{
	
	
	
	/// <summary>
	/// Each set is filled inline, so a new instance carries every language's strings without
	/// loading anything.
	/// </summary>
	public languagemember EN = new languagemember{GAMENAME = "STACK TOWER",
		SCORE = "SCORE",
		BEST = "BEST",
		TAPTOSTART = "T A P    T O    R E S T A R T"
	};
	public languagemember PT = new languagemember{GAMENAME = "STACK TOWER",
		SCORE = "CONTAGEM",
		BEST = "MELHOR REGISTO",
		TAPTOSTART = "T O Q U E    P A R A    I N I C I A R"};
	public languagemember RU = new languagemember{GAMENAME = "STACK TOWER",
		SCORE = "ПАРТИТУРА",
		BEST = "РЕКОРД",
		TAPTOSTART = "Н А Ж М И Т Е    П У С К"
	};
	public languagemember CNS = new languagemember{GAMENAME = "通天塔",
		SCORE = "得分",
		BEST = "最高纪录",
		TAPTOSTART = "触摸屏幕重新开始"};
	public languagemember CNT = new languagemember{GAMENAME = "通天塔",
		SCORE = "得分",
		BEST = "最高紀錄",
		TAPTOSTART = "觸摸屏幕重新開始"};
	public languagemember ES = new languagemember{GAMENAME = "通天塔",
		SCORE = "PARTITURA",
		BEST = "REGISTROS",
		TAPTOSTART = "T Á C T I L    D E    I N I C I O"};
	public languagemember DE = new languagemember{GAMENAME = "通天塔",
		SCORE = "PARTITUR",
		BEST = "REKORD",
		TAPTOSTART = "T I P P E N    S I E    S T A R T"};
}
