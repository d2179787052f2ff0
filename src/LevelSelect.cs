/*
 * Drives a level-select screen. A tap inside one of ten level textures stores that number in
 * BikeSelection.levelselected and loads the "garage 3" scene. A horizontal strip (swipecontrol)
 * scrolls by touch drag or the Vertical input axis within fixed bounds. Start enables tap handling
 * through Levelsel and looks the buttons up by name, replacing inspector values; LFalse turns tap
 * handling off again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelSelect : MonoBehaviour {

	public GameObject settingsholder;
	private bool levels;
	public bool moving=false;
	/// <summary>
	/// Scene loaded for every level button; the chosen level travels in a static, so it survives
	/// the load.
	/// </summary>
	private string level="garage 3";
	public GUITexture[] L;
	private GUITexture box;
	public GUITexture back;
     public GUITexture  moregames; 
     public static int levelno = 1;
     public GameObject swipecontrol;
     public float speed;
    
     
     public GUITexture L1,L2,L3,L4,L5,L6,L7,L8,L9,L10;
	// Use this for initialization
	void Start () {
	Levelsel();
	
		
	box=GUIUtils.FindAndFit("lbox");
	
	L1=GUIUtils.FindAndFit("L1");
	L2=GUIUtils.FindAndFit("L2");
	L3=GUIUtils.FindAndFit("L3");
	L4=GUIUtils.FindAndFit("L4");
	L5=GUIUtils.FindAndFit("L5");
	L6=GUIUtils.FindAndFit("L6");
	L7=GUIUtils.FindAndFit("L7");
	L8=GUIUtils.FindAndFit("L8");
	L9=GUIUtils.FindAndFit("L9");
	L10=GUIUtils.FindAndFit("L10");
	
	moregames=GUIUtils.FindAndFit("lMOREGAMES");
	
	}
	
	IEnumerator Icheck()
	{yield return new WaitForSeconds(1.0f);
	   
	}
	
	
	 void Levelsel()
	{
			levels=true;
	}
	
    /// <summary>
    /// Parks the more-games button at viewport y 1, the top edge, then after one second plus a 0.2
    /// s tween delay eases it down to y 0.08.
    /// </summary>
    IEnumerator Rembuttons()
    {
        moregames.transform.position=new Vector3(moregames.transform.position.x,1,1 );
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(moregames.gameObject,iTween.Hash("y",0.08f,"delay",0.2f,"easeType",iTween.EaseType.easeInOutSine));
        
    }
    
	
	// Update is called once per frame
	void Update () {
			
			// levels gates all tap handling; it is true from Start until LFalse is called.
			if(Input.GetMouseButtonDown(0) && levels) 
		{
  if(L1.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
				     BikeSelection.levelselected=1;
			         Application.LoadLevel(level); 	
				}
				
				 if(L2.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
				     BikeSelection.levelselected=2;
			         Application.LoadLevel(level); 
				 
				}
				
				if(L3.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
				     BikeSelection.levelselected=3;
			         Application.LoadLevel(level); 
				    	
				}
				
					if(L4.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
				     BikeSelection.levelselected=4;
			         Application.LoadLevel(level); 
				    	
				}
				
					if(L5.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
				     BikeSelection.levelselected=5;
			         Application.LoadLevel(level); 
				    	
				}
				
					if(L6.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
				     BikeSelection.levelselected=6;
			         Application.LoadLevel(level); 
				    	
				}
				
					if(L7.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
				     BikeSelection.levelselected=7;
			         Application.LoadLevel(level); 
				    	
				}
				
					if(L8.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
				     BikeSelection.levelselected=8;
			         Application.LoadLevel(level); 
				    	
				}
				
					if(L9.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
				     BikeSelection.levelselected=9;
			         Application.LoadLevel(level); 
				    	
				}
				
					if(L10.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
				     BikeSelection.levelselected=10;
			         Application.LoadLevel(level); 
				    	
				}
				if( moregames.GetScreenRect().Contains(Input.mousePosition)) 
				{ 
					MonoBehaviour.print("moregames");

				    	
				}
				
		}
	
	
// Clamping runs before this frame's movement, so the strip can overshoot [-1.265463, 0] by one
// frame's step and is pulled back the next frame; the clamp also resets z to 0.
if (swipecontrol.transform.position.x <= -1.265463f)
            {
            swipecontrol.transform.position = new Vector3(-1.265463f, swipecontrol.transform.position.y, 0);
            }
        if (swipecontrol.transform.position.x >= 0)
        {
            swipecontrol.transform.position = new Vector3(0, swipecontrol.transform.position.y, 0);
        }

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Dragging moves the strip opposite to the finger's x delta, scaled by speed and
                // frame time, e.g. delta 10 px, speed 0.5 and 0.016 s give -0.08 units.
                Vector2 touchDelta = Input.GetTouch(0).deltaPosition;
   
                swipecontrol.transform.Translate(-touchDelta.x * speed * Time.deltaTime, 0, 0);
            }
        }

        // Vertical-axis input also scrolls the strip horizontally, at up to 5 units per second at
        // full axis.
        swipecontrol.transform.Translate(Input.GetAxis("Vertical") * 5 * Time.deltaTime, 0, 0);
	
	
		}
	
	void LFalse()
	{
		levels=false;
	}
	
}
