/*
 * Follows one finger of a touch. Begin hit-tests where the finger landed against the button
 * rectangles kept as statics on PlayerCar_Script22 and records which controls it holds. Update
 * writes acceleration, steering and brake values into those statics on every call, and End undoes
 * only what this finger set. isDirty is set by Update and cleared only by Clean.
 */
using UnityEngine;

[System.Serializable]

public class TouchTracker {
	[System.Serializable]
	public enum eDirections{
		Right=0,
		Left=1,
		Down=2,
		Up=3
	}
	
	public int fingerId;
	public Touch touch;
	public bool isDirty;	
	public float totalTime;	
	public Touch firstTouch;
	private Transform cube;
	private Camera cameraC;	
	public bool gearChanged;
	public Transform target;
	public bool moveForward=false;
	public bool moveleft=false;
	public bool moveright=false;
	public bool moveBackward=false;
	public bool Lifterup=false;
	public bool Lifterdown=false;
	public bool brake=false;
	public PlayerCar_Script22 player;
	public bool Accelerate=false;
	public bool isSteering=false;
	public bool steer;
	public bool isTracking=true;
	public bool isCaptured=false;
	
	/// <summary>
	/// Calls Begin and then Update, so the touched control takes effect as soon as the tracker is
	/// built.
	/// </summary>
	public TouchTracker (Touch firstTouch)
	{
			fingerId = firstTouch.fingerId;
			this.firstTouch = firstTouch;
			Begin(firstTouch);
			Update(firstTouch);
	}
	
	public void Begin (Touch touch)
	{
		
		// Touch y counts from the bottom and GUI rectangles from the top, so on a 720-high screen
		// a touch at y 100 is tested at 620.
		Vector2 pos=new Vector2(touch.position.x,Screen.height-touch.position.y);
		if(PlayerCar_Script22.btnForwardRect.Contains(pos))
		{			
			PlayerCar_Script22.ForwardButtonPressed=true;			
			// With isParkingGear true, the forward button sets moveForward and Update gives
			// Accelration 0.9; with it false, the same button sets moveBackward and gives -0.9.
			if (PlayerCar_Script22.ForwardButtonPressed && PlayerCar_Script22.isParkingGear)
				moveForward=true;
			else if(PlayerCar_Script22.isParkingGear==false && PlayerCar_Script22.ForwardButtonPressed)
				moveBackward=true;
		}
		if(PlayerCar_Script22.btnBackwardRect.Contains(pos))
		{	
			PlayerCar_Script22.isReversed=true;		 
			brake=true;
		}
		// Each new touch on this rectangle flips isParkingGear, while a finger already on forward
		// keeps the direction chosen in its Begin until its End.
		if(PlayerCar_Script22.tglbtnParkingRect.Contains(pos))
		{
			isSteering=true;
			if(PlayerCar_Script22.isParkingGear==false)
			{
				PlayerCar_Script22.isParkingGear=true;		
			}
			else 
			{
				PlayerCar_Script22.isParkingGear=false;
			}			
		}
		if(PlayerCar_Script22.LeftbuttonRect.Contains(pos))
		{	
			PlayerCar_Script22.LeftButtonPressed=true;		
			if(PlayerCar_Script22.LeftButtonPressed)
				moveleft=true;
		}
		if(PlayerCar_Script22.RightbuttonRect.Contains(pos))
		{	
			PlayerCar_Script22.RightButtonPressed=true;		
			if(PlayerCar_Script22.RightButtonPressed)
				moveright=true;
		}
	}
	
	/// <summary>
	/// Values are written again on each call, so if a left finger's End zeroes steervalue while a
	/// right finger is still down, the next Update of the right finger's tracker restores 1.
	/// </summary>
	public void  Update (Touch touch)
	{
		this.touch = touch;	
		
		isDirty = true;
		
		if (moveForward)
			PlayerCar_Script22.Accelration=0.9f;
		
		if (moveBackward)
			PlayerCar_Script22.Accelration=-0.9f;	
		
		if (moveleft)
		{			
			PlayerCar_Script22.steervalue=-1;
		}
			
		
		if (moveright)
		{			
			PlayerCar_Script22.steervalue=1;
		}
			if (Lifterup)
		{
			
		}
			
		
		if (Lifterdown)
		{
			
		}
		
		if (brake)
			{
				PlayerCar_Script22.brakevaue=20;
		}	
	}
	
	public void  Clean ()
	{
		isDirty = false;
	}
	
	/// <summary>
	/// Resets shared statics only for the controls this finger held, though Accelration and
	/// steervalue are single shared values.
	/// </summary>
	public void End ()
	{
		
		if (moveForward)
		{
			moveForward=false;	
			PlayerCar_Script22.ForwardButtonPressed=false;	
			PlayerCar_Script22.Accelration=0;
		}
		if (moveBackward)
		{
			moveBackward=false;	
			PlayerCar_Script22.ForwardButtonPressed=false;	
			PlayerCar_Script22.Accelration=0;
		}	
		
		if (moveleft )
		{
			moveleft=false;		
			PlayerCar_Script22.LeftButtonPressed=false;			
			PlayerCar_Script22.steervalue=0;
		}
		
		if (moveright)
		{
			moveright=false;	
			PlayerCar_Script22.RightButtonPressed=false;			
			PlayerCar_Script22.steervalue=0;
		}
		if (Lifterup)
		{
				
		}
		if (Lifterdown)
		{
			
		}
		if (brake)
		{
			brake=false;
			PlayerCar_Script22.isReversed=false;
			PlayerCar_Script22.brakevaue=0;
		}
	}	
}
