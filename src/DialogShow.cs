/*
 * Two enums: dialog kinds and camera viewpoints, with no behavior.
 */
using UnityEngine;

public enum eDialogs{
	Success,
	Crashed,
	TimeOver,
	Paused
}

public enum eCameraAngles{
	leftside,
	back,
	front,
	rightside,
	top
}
