/*
 * Runs the end-of-race screens for a level. At load it hides both result panels. When a win rank
 * (Rank1 to Rank3) or a loss rank (Rank4, Rank5) arrives, it records progress, tells the player
 * object the outcome and looks up that panel's textures by name; three seconds later it stops the
 * race, shows score and time, and animates the panel in. Update then turns taps on those textures
 * into scene loads, sharing or the more-games call. The flags lcompleted and lfailed decide which
 * panel's buttons Update tests, so each flag may only become true together with the lookup of that
 * panel's textures.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Inlevelrank : MonoBehaviour {
	GUITexture speed;
	GameObject racemanager;
	public GameObject player;
	public string homelevel="3d menu";
	public string nlevel="3d menu";
	/// <summary>
	/// Level number that a win records as reached. It is saved under "currentLevel" when the saved
	/// value is not above it, and it is copied into the menu and bike-selection statics.
	/// </summary>
	public int nextno;
	
		
/// <summary>
/// Set by the win path just before LevelCompleted fills Replay, Next and the other button fields;
/// Update dereferences those fields only while this is true.
/// </summary>
public bool lcompleted;
/// <summary>
/// Set by Rank4 and Rank5 before LevelFailed fills fretry, fscreenpage and fmoregames, which Update
/// reads only while this is true.
/// </summary>
public bool lfailed;
public GUIText fscore;
public GUIText ftime;
public GUIText lscore;
public GUIText ltime;
public GameObject Levelcomp;
public GameObject Levelfail;
public GUITexture lc;
public GUITexture lfail;
public GUITexture sidedecor;
public GUITexture postionorb;
public GUITexture one,two,three; 
public GUITexture achvmnt,leaderboard,fb,nextlevel,more,retry,home,sidedecorf;
	
	
	//new maketextures
	
	public Texture five, four;
	public GUITexture money,time;
	
	//newer 
	
	GUITexture Achievements,Bg,Buttonbar,Fb,Leaderboard,Levelstatus,Logo,Moregames,Next,Replay,Screenpage,Star,Timebar;
       GUITexture ltitle;
     
     GUITexture failedbg,ftimebar,fstar,fretry,fscreenpage,fmoregames,flogo,fbuttonbar,ftitle,position;
     
	public GameObject MgBtn;
	
	
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	void Awake()
	{
		// The speed readout sits near the bottom-left corner in viewport units, and both end
		// screens disable it.
		speed=GUIUtils.FindAndFit("SPEED");
		speed.transform.position=new Vector3(0.03f,0.08f,0);
		racemanager=GameObject.Find("_RaceManager");
	    
	   // Both result panels and all four text labels start hidden; each coroutine re-enables only
	   // the labels of the panel it shows.
	   Levelcomp.active=false;
	   Levelfail.active=false;
	   lscore.gameObject.active=false;
       ltime.gameObject.active=false;
       fscore.gameObject.active=false;
       ftime.gameObject.active=false;
       
		
		 lfailed = false;
		 lcompleted = false;
	   // FindPlayer fills the player reference three seconds in; until then the inspector value is
	   // used, so a rank reported earlier messages that object.
	   StartCoroutine("FindPlayer");
		// Keeps the device screen from dimming during the race.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void addDelayLFail()
	{
	}

	/// <summary>
	/// Waits 5.5 seconds, then eases the older button set into place along one axis each and shows
	/// the level-complete score and time labels.
	/// </summary>
	IEnumerator Anim() {
		yield return new WaitForSeconds(5.5f);
		iTween.MoveTo(more.gameObject,iTween.Hash("y",0.15f, "easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(nextlevel.gameObject,iTween.Hash("y",0.15f, "easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(retry.gameObject,iTween.Hash("y",0.15f, "easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(achvmnt.gameObject,iTween.Hash("x",0.06f, "easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(leaderboard.gameObject,iTween.Hash("x",0.12f, "easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(home.gameObject,iTween.Hash("y",0.65f, "easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(time.gameObject,iTween.Hash("y",0.335f, "easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(money.gameObject,iTween.Hash("y",0.335f, "easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(fb.gameObject,iTween.Hash("x",0.43f, "easeType", iTween.EaseType.easeOutSine));
		
		lscore.gameObject.active = true;
		ltime.gameObject.active = true;
	
	}
	void addDelayLCompl()
	{
	}
	void delaySubmitScore()
	{
	}
	/// <summary>
	/// Win path. The saved level is raised to nextno only when the stored value is not above it:
	/// saved 3 with nextno 4 stores 4, while saved 6 keeps 6. GetInt falls back to LevelNum when no
	/// key exists. The statics are then set to nextno regardless, and lcompleted is set before
	/// LevelCompleted runs in the same call, so the next Update already sees filled button fields.
	/// </summary>
	void Rank1()
	{
		if(PlayerPrefs.GetInt("currentLevel",mynewmeu.LevelNum)<= nextno)
		{
			mynewmeu.LevelNum=nextno;
			PlayerPrefs.SetInt( "currentLevel",mynewmeu.LevelNum);
		}
		
		
		player.SendMessage("YouWin");
		
		mynewmeu.levelstoopen=nextno;
		BikeSelection.levelselected=nextno;
		mynewmeu.LevelNum=nextno;
		lcompleted=true;
		LevelCompleted();
	    
	}
	/// <summary>
	/// Same win steps as Rank1, followed by the Second hook.
	/// </summary>
	void Rank2()
	{
		if(PlayerPrefs.GetInt("currentLevel",mynewmeu.LevelNum)<= nextno)
		{
			mynewmeu.LevelNum=nextno;
			PlayerPrefs.SetInt( "currentLevel",mynewmeu.LevelNum);
		}
		player.SendMessage("YouWin");
		
		mynewmeu.levelstoopen=nextno;
		BikeSelection.levelselected=nextno;
		mynewmeu.LevelNum=nextno;
		
		lcompleted=true;
		LevelCompleted();
		
		
	    Second();
	  
	}
	/// <summary>
	/// Same win steps as Rank1, followed by the Third hook.
	/// </summary>
	void Rank3()
	{
		if(PlayerPrefs.GetInt("currentLevel",mynewmeu.LevelNum)<= nextno)
		{
			mynewmeu.LevelNum=nextno;
			PlayerPrefs.SetInt( "currentLevel",mynewmeu.LevelNum);
		}
		player.SendMessage("YouWin");
		
		mynewmeu.levelstoopen=nextno;
		BikeSelection.levelselected=nextno;
		mynewmeu.LevelNum=nextno;
		
		lcompleted=true;
		LevelCompleted();
		
	    Third();
	  
	}
	
	/// <summary>
	/// Looks up every level-complete texture by name and hides the title until Levelcompleteup
	/// fades it in. The lookups must happen here because Update reads these fields as soon as
	/// lcompleted is true.
	/// </summary>
	void LevelCompleted()
	{ 
	               ltitle = GUIUtils.FindAndFit("ltitle");
                   ltitle.gameObject.SetActive(false);
    
   		           speed.enabled=false;
				   Achievements = GUIUtils.FindAndFit("Achievements");
				   Bg = GameObject.Find("Bg").guiTexture;
			       // Bg is stretched rather than fitted: an inset of (-w/2, -h/2, w, h) placed at
			       // viewport centre covers the whole screen, e.g. 1280x720 gives (-640, -360,
			       // 1280, 720).
			       Bg.pixelInset = new Rect(-(Screen.width/2),-(Screen.height/2),Screen.width,Screen.height);
    	           Bg.transform.position = new Vector3(0.5f,0.5f,Bg.transform.position.z);
                   Buttonbar = GUIUtils.FindAndFit("Buttonbar");
                   Fb = GUIUtils.FindAndFit("Fb");
                   Leaderboard = GUIUtils.FindAndFit("Leaderboard");
                   Levelstatus = GUIUtils.FindAndFit("Levelstatus");
                   Logo = GUIUtils.FindAndFit("Logo");
                   Moregames = GUIUtils.FindAndFit("Moregames");
                   Next = GUIUtils.FindAndFit("Next");
                   Replay= GUIUtils.FindAndFit("Replay");
                   Screenpage= GUIUtils.FindAndFit("Screenpage");
                   Star = GUIUtils.FindAndFit("Star");
                   Timebar = GUIUtils.FindAndFit("Timebar");
                   
			// delaySubmitScore is called by name half a second later, and the achievement check
			// runs at once; the panel itself appears only after Levelcompleteup's three-second
			// wait.
			Invoke("delaySubmitScore",0.5f);
			GSConfig.checkAchievments();
		 	StartCoroutine("Levelcompleteup");
	
	
	}
	void First()
	{
	
	}
	void Second()
	{
	
		}
	void Third()
	{
	
	}
	
	/// <summary>
	/// Failure counterpart of LevelCompleted: it finds the failed-panel textures, stretches
	/// failedbg over the screen the same way as Bg, and starts LevelFailedup.
	/// </summary>
	void LevelFailed()
	{    
	    
		               ftitle = GUIUtils.FindAndFit("ftitle");
                       ftitle.gameObject.SetActive(false);
		               
		                speed.enabled=false;
			   
	   			     failedbg = GameObject.Find("failedbg").guiTexture;
			       failedbg.pixelInset = new Rect(-(Screen.width/2),-(Screen.height/2),Screen.width,Screen.height);
    	           failedbg.transform.position = new Vector3(0.5f,0.5f,failedbg.transform.position.z);
                       ftimebar = GUIUtils.FindAndFit("ftimebar");
                       flogo = GUIUtils.FindAndFit("flogo");
                       fbuttonbar = GUIUtils.FindAndFit("fbuttonbar");
                       fmoregames = GUIUtils.FindAndFit("fmoregames");
                       fscreenpage = GUIUtils.FindAndFit("fscreenpage");
                       fretry =GUIUtils.FindAndFit("fretry");
                       fstar = GUIUtils.FindAndFit("fstar");
                    
        
       		  StartCoroutine("LevelFailedup");
				
	}
	
	/// <summary>
	/// Loss path. fstar is only assigned inside LevelFailed, so its texture can be swapped to four
	/// only after that call; Rank5 does the same with five.
	/// </summary>
	void Rank4()
	{
          player.SendMessage("YouLose");
         
		  lfailed = true;
		  LevelFailed();
		  
		  fstar.texture = four;
 		 
	}

    void Rank5()
	{
          player.SendMessage("YouLose");
        
		  lfailed = true;
		  LevelFailed();
		  fstar.texture = five;
	}
	

	/// <summary>
	/// Each mouse-down is tested against the buttons of the active panel. The tests are separate
	/// ifs, so overlapping rectangles would trigger more than one action on the same click.
	/// </summary>
	void Update () {
		if(Input.GetMouseButtonDown(0)) 
		{
			if(lcompleted){
			  if(Replay.GetScreenRect().Contains(Input.mousePosition)) 
				{
			        // Reloading the current scene index restarts the level from scratch.
			        Application.LoadLevel(Application.loadedLevel);
				}
				
				
				if(Screenpage.GetScreenRect().Contains(Input.mousePosition))
				{ 
				       // Statics survive a scene load, so the 4 written here is still set when
				       // "new menu" starts.
				       mynewmeu.numbers=4;
				       Application.LoadLevel("new menu");
				    
				 	
				}
				
				if(Achievements.GetScreenRect().Contains(Input.mousePosition))
				{ 
				}
				
				if(Leaderboard.GetScreenRect().Contains(Input.mousePosition))
				{ 
					 MonoBehaviour.print("leader board");
					
					 	
				}
				if(Next.GetScreenRect().Contains(Input.mousePosition))
				{ 
				     // Next always loads "garage 3"; the level to play there was already stored in
				     // BikeSelection.levelselected by the win path.
				     Application.LoadLevel("garage 3");
				     	
				}
	  
			    if(Fb.GetScreenRect().Contains(Input.mousePosition))
				{ 
				     MonoBehaviour.print("facebook");
                      IntegerMoreGames.Share();
				 	
			   
				}
				
				
			  if(Moregames.GetScreenRect().Contains(Input.mousePosition))
				{ 
				   PromiseAdsManager.Instance.ShowMoreGamesNew();

			    }
		
		}
	}
		
		 
		  	// This second mouse-down check handles only the failed panel's three buttons, guarded
		  	// by lfailed.
		  	if(Input.GetMouseButtonDown(0)) 
		{
		
				 if(lfailed){
			  if(fretry.GetScreenRect().Contains(Input.mousePosition)) 
				{
			     Application.LoadLevel(Application.loadedLevel);
				}
				
				
				if(fscreenpage.GetScreenRect().Contains(Input.mousePosition))
				{   mynewmeu.numbers=4;
				       Application.LoadLevel("new menu");
				       
				 	
				}
				
				
			  if(fmoregames.GetScreenRect().Contains(Input.mousePosition))
				{
				   PromiseAdsManager.Instance.ShowMoreGamesNew();

			    }
		
	}
		
		
		}
	
}
	
	/// <summary>
	/// Waits three seconds, then replaces player with the object tagged Player, or with null if
	/// none exists.
	/// </summary>
	IEnumerator FindPlayer()
	 {
	   yield return new WaitForSeconds(3.0f);
	   player=GameObject.FindWithTag("Player");
	  
	 }
	 
	 /// <summary>
	 /// Runs three seconds after a win. It disables the race manager and the player's MotorGUI,
	 /// then shows the score from MotorControl.score and the time string from
	 /// RaceUIMobileSample.time. Font size follows screen width, e.g. 1280 px gives (int)25.6 = 25.
	 /// </summary>
	 IEnumerator Levelcompleteup()

{
    yield return new WaitForSeconds(3.0f);
	    racemanager.SetActive(false);
	    player.GetComponent<MotorGUI>().enabled=false;
	    ltitle.gameObject.SetActive(true);
		iTween.FadeFrom(ltitle.gameObject,iTween.Hash("a",0, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
	    lscore.gameObject.active=true;
		ltime.gameObject.active=true;
		lscore.text = MotorControl.score.ToString();
		lscore.fontSize = (int)(Screen.width * 0.02f);
		
		ltime.text = RaceUIMobileSample.time;
		ltime.fontSize = (int)(Screen.width * 0.02f);
		lscore.gameObject.transform.position=new Vector3(0.42f,0.405f,4.0f);
    	ltime.gameObject.transform.position=new Vector3(0.59f,0.405f,4.0f);
         iTween.FadeTo(Bg.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.MoveTo(Achievements.gameObject,iTween.Hash("y",0.095f, "time",0.5f,"delay",0.2f,"easeType","easeOutExpo"));
         iTween.MoveTo(Leaderboard.gameObject,iTween.Hash("y",0.095f, "time",0.5f,"delay",0.3f,"easeType","easeOutExpo"));
         iTween.MoveTo(Screenpage.gameObject,iTween.Hash("y",0.15f, "time",0.5f,"delay",0.4f,"easeType","easeOutExpo"));
        
         // MgBtn first jumps to y -7 in 0.1 s; a second tween delayed 0.7 s then moves it to y
         // -2.803313 after the panel tweens begin.
         iTween.MoveTo(MgBtn,iTween.Hash("x",13.86f,"y",-7.0f, "time", 0.1f,"delay",0.0f,"easeType", iTween.EaseType.easeOutQuint));
         iTween.MoveTo(MgBtn,iTween.Hash("x",13.86f,"y",-2.803313f, "delay", 0.7f,"easeType", iTween.EaseType.easeOutQuint));
        
         iTween.FadeTo(Buttonbar.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.MoveTo(Fb.gameObject,iTween.Hash("y",0.24f, "time",0.5f,"delay",0.6f,"easeType","easeOutExpo"));
         iTween.MoveTo(Levelstatus.gameObject,iTween.Hash("y",0.37f, "time",0.5f,"delay",0.7f,"easeType","easeOutExpo"));
         iTween.FadeTo(Logo.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.FadeTo(Star.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.ScaleTo(Logo.gameObject,iTween.Hash("x",0,"y",0, "time",0.5f,"delay",0.5f,"easeType","easeInElastic"));
         iTween.ScaleTo(Star.gameObject,iTween.Hash("x",0,"y",0,"delay",0.5f,"easeType","easeInElastic"));
         iTween.MoveTo(Next.gameObject,iTween.Hash("y",0.15f, "time",0.5f,"delay",0.7f,"easeType","easeOutExpo"));
         iTween.MoveTo(Replay.gameObject,iTween.Hash("y",0.15f, "time",0.5f,"delay",0.8f,"easeType","easeOutExpo"));
         iTween.FadeTo(Timebar.gameObject,iTween.Hash("alpha",1f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         // Only z changes here, to -9, which alters Timebar's draw order among the GUI textures
         // while x and y stay put.
         Timebar.transform.position=new Vector3(Timebar.transform.position.x, Timebar.transform.position.y, -9);
         iTween.FadeTo(Logo.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.FadeTo(Star.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         
         // addDelayLCompl runs by name 1.05 s later, while the interstitial ad is requested
         // immediately.
         Invoke("addDelayLCompl",1.05f);
		 //interstitial ads for level complete
		  PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
}
/// <summary>
/// Failure counterpart of Levelcompleteup: it shuts down the race manager and MotorGUI the same
/// way, but the score label always reads "0" while the time still comes from
/// RaceUIMobileSample.time.
/// </summary>
IEnumerator LevelFailedup()

{
    yield return new WaitForSeconds(3.0f);
	     racemanager.SetActive(false);
	     player.GetComponent<MotorGUI>().enabled=false;
	     fscore.gameObject.active=true;
		ftime.gameObject.active=true;
		fscore.text = "0";
		fscore.fontSize = (int)(Screen.width * 0.02f);
		
		ftime.text = RaceUIMobileSample.time;
		ftime.fontSize = (int)(Screen.width * 0.02f);
		 ftitle.gameObject.SetActive(true);
		iTween.FadeFrom(ftitle.gameObject,iTween.Hash("a",0, "time",0.5f,"delay",0.6f,"easeType","easeOutExpo"));
	   fscore.gameObject.transform.position=new Vector3(0.42f,0.405f,4.0f);
    	ftime.gameObject.transform.position=new Vector3(0.59f,0.405f,4.0f);
         iTween.FadeTo(failedbg.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.6f,"easeType","easeOutExpo"));
         
         iTween.FadeTo(ftimebar.gameObject,iTween.Hash("alpha",1f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.FadeTo(fstar.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.ScaleTo(fstar.gameObject,iTween.Hash("x",0,"y",0,"delay",0.5f,"easeType","easeInElastic"));
         iTween.FadeTo(flogo.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.ScaleTo(flogo.gameObject,iTween.Hash("x",0,"y",0, "time",0.5f,"delay",0.5f,"easeType","easeInElastic"));
         iTween.FadeTo(flogo.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.FadeTo(fbuttonbar.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.MoveTo(fscreenpage.gameObject,iTween.Hash("y",0.15f, "time",0.5f,"delay",0.4f,"easeType","easeOutExpo"));
         iTween.MoveTo(fmoregames.gameObject,iTween.Hash("y",0.15f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         iTween.FadeTo(fretry.gameObject,iTween.Hash("alpha",0.5f, "time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
         // ftimebar and fbuttonbar get z -9 to set their draw order relative to the other
         // failed-panel textures.
         ftimebar.transform.position=new Vector3(ftimebar.transform.position.x, ftimebar.transform.position.y, -9);
         fbuttonbar.transform.position=new Vector3(fbuttonbar.transform.position.x, fbuttonbar.transform.position.y, -9);
         
         iTween.MoveTo(MgBtn,iTween.Hash("x",13.86f,"y",-7.0f, "time", 0.1f,"delay",0.0f,"easeType", iTween.EaseType.easeOutQuint));
         iTween.MoveTo(MgBtn,iTween.Hash("x",13.86f,"y",-2.803313f, "delay", 0.7f,"easeType", iTween.EaseType.easeOutQuint));
             
	   //interstitial ads for level fail
		  PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
}
	
}
