using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class theschript
{
	private bool highscoreuploading;

	public virtual void nameinput(int k, int x, int y)
	{
		playernameinedit = k;
		playernameinputposx = x;
		playernameinputposy = y;
	}

	public virtual void allnamesinput()
	{
		allnamesinputactive = true;
	}

	public virtual void gameEnded()
	{
		GameObject[] array = GameObject.FindGameObjectsWithTag("cleaner");
		for (int i = 0; i < array.Length; i++)
		{
			UnityEngine.Object.Destroy(((cleanerscript)array[i].GetComponent(typeof(cleanerscript))).connectedObject);
			UnityEngine.Object.Destroy(array[i]);
		}
		cleaners = new GameObject[0];
		cleanersrun = new GameObject[0];
		players = 0;
		playersarr = new player[0];
		actualround = 1;
		actualplayer = 1;
		actualball = 1;
		fallenResult = new string[0];
		fallenResultAll = new string[0];
		cleanmode = 0;
		cleanModeTimeActive = false;
		mainTimerActive = false;
		ballinrunmode = false;
		camerarollbackstarted = false;
		balltext.active = false;
		createnewballs(true);
	}

	public virtual void startpause()
	{
		menuBoard.animation.Play("boardanimation");
		turnLights(false);
		soundfade = 1;
		gamemode = 0;
		guienabled = false;
		menuenabeld = true;
		board_pause_headline.active = true;
		board_pause_line1.active = true;
		board_pause_line2.active = true;
		showResultLines(true, false, false, false);
	}

	public virtual void OnGUI()
	{
		GUI.skin = skinforgui;
		if (guienabled && GUI.Button(new Rect((float)0, (float)0, (float)(Screen.height / 7), (float)(Screen.height / 7)), "||", mStyle))
		{
			startpause();
		}
		if (playernameinedit > -1)
		{
			float num = (float)200 * dpival;
			float num2 = (float)40 * dpivaly;
			float num3 = (float)(Screen.height - playernameinputposy) - num2 / (float)2;
			playersarrayoutput[playernameinedit].nickname = GUI.TextField(new Rect((float)playernameinputposx, num3, num, num2), playersarrayoutput[playernameinedit].nickname, myStyle);
			if (GUI.Button(new Rect((float)playernameinputposx + num + (float)10, num3, num / (float)2, num2), language_okay, myStyle))
			{
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("boardtextplayer", playernameinedit.ToString())).GetComponent(typeof(TextMesh))).text = playersarrayoutput[playernameinedit].nickname;
				if (highscoremode)
				{
					writeHighScore();
				}
				playernameinedit = -1;
			}
		}
		if (allnamesinputactive)
		{
			float num4 = (float)(Screen.width / 2) - (float)150 * dpival;
			float num5 = (float)40 * dpivaly;
			float num6 = (float)120 * dpivaly;
			string text = language_status1;
			if (highscoreuploadederror)
			{
				text = language_status4;
			}
			else if (highscoreuploaded)
			{
				text = language_status3;
			}
			else if (highscoreuploading)
			{
				text = language_status2;
			}
			GUI.Label(new Rect(num4, (float)60 * dpivaly, (float)400 * dpival, num5), text, myStyle);
			for (int i = 0; i < players; i++)
			{
				if (playersarr[i].playermode == 0)
				{
					playersarr[i].nickname = GUI.TextField(new Rect(num4, num6, (float)300 * dpival, num5), playersarr[i].nickname, myStyle);
					if (playersarr[i].highscorepos > 0)
					{
						GUI.Label(new Rect(num4 + (float)310 * dpival, num6, (float)100 * dpival, num5), playersarr[i].highscorepos.ToString(), myStyle);
					}
					num6 += (float)50 * dpivaly;
				}
			}
			if (GUI.Button(new Rect(num4, num6, (float)145 * dpival, num5), language_highscoreupload, myStyle))
			{
				highscoreuploading = true;
				StartCoroutine(gui_upload());
			}
			if (GUI.Button(new Rect(num4 + (float)155 * dpival, num6, (float)145 * dpival, num5), language_okay, myStyle))
			{
				allnamesinputactive = false;
				highscoreuploading = false;
			}
		}
	}
}
