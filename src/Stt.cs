/*
 * Shares game state across scripts through static fields; lives start at 3.
 */
using UnityEngine;

public class Stt : MonoBehaviour {
	public static int life = 3;
	public static int score;
	public static int maxGach;
	public static bool runGame ;
	public static bool pauseGame;
	public static bool shoot;
}
