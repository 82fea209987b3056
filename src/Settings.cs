/*
 * Static fields keep game state across scene loads and scripts; the menu's Play button resets five
 * of them before loading.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	public static string controllerType = "Joystic";
	public static bool onPlay = false;
	public static bool inGame = false;
	public static bool check = false;
	public static int score = 0;
	public static bool comEnd = false;
	public static bool revert = false;
}
