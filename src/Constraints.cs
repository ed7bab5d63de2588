/*
 * Holds shared string constants: two scene names and a state key.
 */
using UnityEngine;

public class Constraints {

	public const string SCENE_HOME = "startGame";
	public const string SCENE_LEVEL = "SelectMapGame";
	public const string STATE_ANIM = "state";
}
