/*
 * Holds session statistics in static fields shared by all instances: play time, hits taken, hits
 * delivered and MP. saveStats_f and loadStats_f copy them to and from fixed PlayerPrefs keys.
 * loadStats_f also restores the achievement counters. MP doubles as the Spirit Collector counter
 * that achievments checks against 1000. zeraStats_f zeroes the values and saves at once,
 * overwriting the stored ones.
 */
using UnityEngine;

public class stats : MonoBehaviour
{
    /// <summary>
    /// Time is split into float seconds plus whole minutes and hours; the setters store values as
    /// given without carrying over.
    /// </summary>
    static float seconds_v;
    static int minutes_v;
    static int hours_v;
    static int hitTaken_v;
    static int hitDelivered_v;
    static int mp_v;
    
    public Sprite[] iconEnemiesBeaten_v;
    
    public string[] namesEnemiesBeaten_v;
    
    public Vector3[] scaleIconsEnemiesBeaten_v;
    
    public Vector3[] positionsIconsEnemiesBeaten_v;
    
    public float[] positionsEnemiesBeatenGeralXPluss_v;
    
    public static void resetTime_f()
    {
        seconds_v = 0;
        minutes_v = 0;
        hours_v = 0;
    }

    public static float getSeconds_f()
    {
        return seconds_v;
    }

    public static int getMinutes_f()
    {
        return minutes_v;
    }

    public static int getHours_f()
    {
        return hours_v;
    }

    public static int getHitTaken_f()
    {
        return hitTaken_v;
    }

    public static int getHitDelivered_f()
    {
        return hitDelivered_v;
    }

    public static int getMp_f()
    {
        return mp_v;
    }

    public static void setSeconds_f(float evt)
    {
        seconds_v = evt;
    }

    public static void setMinutes_f(int evt)
    {
        minutes_v = evt;
    }

    public static void setHours_f(int evt)
    {
        hours_v = evt;
    }

    public static void incremmentHitTaken_f()
    {
        hitTaken_v++;
    }

    public static void incremmentHitDelivered()
    {
        hitDelivered_v++;
    }

    public static void setMp_(int evt)
    {
        mp_v = evt;
    }

    public static void incremmentMp_f(int value)
    {
        mp_v += value;
    }

    public static void loadStats_f()
    {
        seconds_v = PlayerPrefs.GetFloat("seconds");
        minutes_v = PlayerPrefs.GetInt("minutes");
        hours_v = PlayerPrefs.GetInt("hours");
        mp_v = PlayerPrefs.GetInt("statsMp");
        hitDelivered_v = PlayerPrefs.GetInt("hitDelivered");
        hitTaken_v = PlayerPrefs.GetInt("hitTaken");
        // Loading stats also pulls the persisted achievement counters back into memory.
        achievments.loadAchievementValueSinglePlay_f();
    }
	
	public static void zeraStats_f()
	{
		print("zeraStats_f");
		resetTime_f();
		
		mp_v = 0;
		hitDelivered_v = 0;
		hitTaken_v = 0;
        saveStats_f();
	}

    public static void saveStats_f()
    {
        PlayerPrefs.SetFloat("seconds", seconds_v);
        PlayerPrefs.SetInt("minutes", minutes_v);
        PlayerPrefs.SetInt("hours", hours_v);
        PlayerPrefs.SetInt("statsMp", mp_v);
        PlayerPrefs.SetInt("hitDelivered", hitDelivered_v);
        PlayerPrefs.SetInt("hitTaken", hitTaken_v);
         
    }

    public static void saveEnemieDead_f(string name_v)
    {
        // Counts the kill for achievments, then raises the per-enemy total stored under the enemy
        // name, which starts from 0 when missing.
        achievments.destroyInimigoCount_f();
        PlayerPrefs.SetInt(name_v, PlayerPrefs.GetInt(name_v) + 1);
    }

    public static int loadEnemieBeaten_f(string name_v)
    {
        // Returns 0 for an enemy never recorded.
        return PlayerPrefs.GetInt(name_v);
    }


}
