/*
 * Serializable record of one player's name and game statistics; the constructor sets only the
 * nickname, leaving numbers at zero and flags false.
 */
using System;

[Serializable]
public class player
{
	public string nickname;

	public float score;

	public int hits;

	public int points;

	public int pumps;

	public int rings;

	public int kings;

	public int playedrounds;

	public int playermode;

	public int skill;

	public int highscorepos;

	public bool isfromlocalhighscore;

	public bool iswinner;

	public bool highscoreuploaded;

	public player(string pname)
	{
		nickname = pname;
	}
}
