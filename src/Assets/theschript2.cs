using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class theschript
{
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
}
