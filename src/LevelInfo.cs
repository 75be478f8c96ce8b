/*
 * Holds per-level settings set in the Inspector: start point, time limit and texts.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelInfo  {

	public Transform VehiclePosition;
	public float LevelTime;
	public string LevelHelpText;
	public string ObjectiveText;

}
