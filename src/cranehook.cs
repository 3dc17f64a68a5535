using UnityEngine;

[System.Serializable]

public class cranehook : MonoBehaviour
{
	private GameObject target;
	bool Ispicket;
	bool Ispicket_button;
	/// <summary>
	/// This is static, so every hook shares it and pickanddrope reads it. pickanddrope clears it
	/// when a load touches the ground.
	/// </summary>
	[System.NonSerialized]
	public static bool IsReleas;
	public GUIStyle GrapTexture;
	public GUIStyle ReleasTexture;

		
		
	
	void Start ()
	{
		Ispicket=false;
		IsReleas=false;
		
		GrapTexture.normal.background = Resources.Load("controlls/Grab") as Texture2D;
		GrapTexture.hover.background = Resources.Load("controlls/Grab") as Texture2D;
		GrapTexture.active.background = Resources.Load("controlls/Grab") as Texture2D;
		
		ReleasTexture.normal.background = Resources.Load("controlls/Release") as Texture2D;
		ReleasTexture.hover.background = Resources.Load("controlls/Release") as Texture2D;
		ReleasTexture.active.background = Resources.Load("controlls/Release") as Texture2D;
		
		
		
	}	
	
	/// <summary>
	/// While picked, the target is moved to the hook every frame. A release drops the reference, so
	/// the load stops following.
	/// </summary>
	void Update ()
	{
		if(target!=null && Ispicket)
			target.transform.position = this.transform.position;
		
		if(IsReleas )
		target=null;
	}
	
	
	void OnCollisionEnter(Collision collision) 
	{
		if(Ispicket) return;
		foreach (ContactPoint contact in collision.contacts)
		{
			if(contact.otherCollider.tag.Equals("vehicle"))
			{
				IsReleas=false;
				pickanddrope.Isdroped=false;
				target= contact.otherCollider.gameObject;
				Ispicket_button=true;
			}			
		}
	}
		
	/// <summary>
	/// Unlike the collision path, any trigger becomes the target with no tag check. A held load
	/// stays the target on either path.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(Ispicket) return;
		IsReleas=false;
		pickanddrope.Isdroped=false;
		target= other.gameObject;
		Ispicket_button=true;
	}
	
	/// <summary>
	/// This hides the grab button but keeps target, so a held load is not dropped.
	/// </summary>
	void OnTriggerExit(Collider collisionInfo){
		Ispicket_button=false;
	}
	
	void  OnGUI ()
	{
		if(PlayerCar_Script22.ISControlls)
		{
			// Grab shows only while the hook touches something, holds nothing and has a target
			// (a release drops it). Release shows only while holding.
			if(Ispicket_button  && !Ispicket && target!=null)
			{
				if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.8f,Screen.width*0.1f,Screen.height*0.1f),"",GrapTexture))
				
					Ispicket=true;
					
			}
			if(target!=null )
			{		
				if( Ispicket && !IsReleas)
				{
					if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.8f,Screen.width*0.1f,Screen.height*0.1f),"",ReleasTexture))
					{
						IsReleas=true;
						Ispicket=false;
					}
				}
			}
			
		}
	}

}
