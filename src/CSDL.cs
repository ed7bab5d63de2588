/*
 * Stores level progress and the volume flag in PlayerPrefs: the highest unlocked level, plus one
 * star entry per level saved under keymap followed by the level number. initKey seeds these values
 * once, and resetKeyMap sets them back to their starting values.
 */
using UnityEngine;

public class CSDL : MonoBehaviour {
	public static int maxlevel=31;
	public static string keyMaxLevel="keyMaxLevel";

	public static string keymap="keymap";

	public static string volume="volume";
	
	public static void initKey()
	{
		// Seeding only when keyMaxLevel is absent keeps saved progress across launches.
		if(!PlayerPrefs.HasKey(keyMaxLevel))
		{
			PlayerPrefs.SetInt(keyMaxLevel,1);
			for(int i=1;i<=maxlevel;i++)
			{
				PlayerPrefs.SetInt(keymap+i,0);
			}

			PlayerPrefs.SetInt(volume,1);
			
		}
	}
	
	public static void resetKeyMap()
	{
		PlayerPrefs.SetInt(keyMaxLevel,1);
		for(int i=1;i<=maxlevel;i++)
		{
			PlayerPrefs.SetInt(keymap+i,0);
		}
	}

	public static void setSPlayPref(string key,string value)
	{
		PlayerPrefs.SetString(key,value);
	}

	public static void setIPlayPref(string key,int value)
	{
		PlayerPrefs.SetInt(key,value);
	}

	public static string getSPlayPref(string key)
	{
		return PlayerPrefs.GetString(key);
	}

	public static int getIPlayPref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
}
