/*
 * Runs the main menu scene's screens: the title screen, a level picker you scroll by dragging, a
 * settings panel and an in-app store. It switches between them by sliding and fading GUITexture
 * elements on and off screen with iTween. Start finds every element and parks it off-screen,
 * restores unlock progress from PlayerPrefs, opens the screen chosen by the static numbers value
 * and starts the Google Play billing plugin. Update treats each mouse release as a tap, tests it
 * against each button and then runs the Goto transitions, loads the garage scene or starts a
 * purchase. Purchase and inventory callbacks save unlock flags to PlayerPrefs, and checkLocks then
 * hides the store buttons for products already owned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Prime31;

public class mynewmeu : MonoBehaviour {

    /// <summary>
    /// Backdrop that Starting fades fully in and Menuback fades out.
    /// </summary>
    public GameObject startbg;
    /// <summary>
    /// Money readout. Start fills it from PlayerPrefs, the level and store screens slide it to y
    /// 0.85, and Gotolevelsdown parks it at y 1.5 above the view.
    /// </summary>
    private GUIText score;
    private GUITexture storetitle;
    private GameObject menuareaforsound;
    /// <summary>
    /// Store screen parts. nbuy, ubuy and ulbuy are the three purchase buttons, and checkLocks
    /// deactivates each one once its product is owned.
    /// </summary>
    private GUITexture morestore, homestore, nbuy, ubuy, ulbuy, commonbg, selecttitle;
    private GUITexture storebtn, unlockbikesandlevels, unlockbikes, noads, boxstore;
    private GUITexture side, side1, box;
    /// <summary>
    /// Pointer position at the press and during the drag, which Update uses to scroll the level
    /// strip.
    /// </summary>
    private Vector3 intpos, secondpos;
    /// <summary>
    /// True while the level picker is shown, and it gates the drag-scroll code in Update.
    /// Gotolevels and the numbers == 3 path set it, and Gotolevelsdown clears it.
    /// </summary>
    public bool level;
    /// <summary>
    /// Textures that mark a level as open. CheckLevels assigns them to L2–L10, and Update accepts a
    /// tap on a level button only when that button's texture equals its match here.
    /// </summary>
    public Texture level2, level3, level4, level5, level6, level7, level8, level9, level10;
    /// <summary>
    /// Parent of the level buttons. It is moved as a whole for scrolling and for sliding the picker
    /// in and out.
    /// </summary>
    public GameObject levels;
    /// <summary>
    /// Sound toggle textures: off is shown while sound plays and soundon while muted.
    /// </summary>
    public Texture off, soundon;
    private GUITexture title, tap, buyPro, startrace, moregames, settings, settingsbg, settcontent, content, soundoff, settingmore,
                       settitle, fb, sback, selectlevel;
    /// <summary>
    /// muted starts false each time the scene loads. While onTimeclick is true it blocks the
    /// purchase buttons; Start and the purchase callbacks reset it to false.
    /// </summary>
    private bool muted, onTimeclick, mgamesclicked;
    private GUITexture lmore, lhome;
    /// <summary>
    /// These are public, but Start overwrites each one with the object it finds by name, such as
    /// L2_lock.
    /// </summary>
    public  GUITexture L2, L3, L4, L5, L6, L7, L8, L9, L10;
    private GUITexture L1;
    /// <summary>
    /// Static, so they keep their values across scene loads. levelstoopen is the highest level
    /// asked to be open, and LevelNum mirrors the saved currentLevel when Start raises it.
    /// </summary>
    public static int levelstoopen = 1, LevelNum = 1;
    /// <summary>
    /// Start shifts lightt 35 units left in x, and only the numbers == 4 path shifts it back.
    /// </summary>
    public GameObject lightt, bg;
    private GUITexture achvmnt, leaderboard, bike, racing, year, top, fire;
    /// <summary>
    /// Static screen selector read in Start: 1 plays the title intro, 2 opens the store, 3 opens
    /// the level picker, and 4 closes the store into the level picker.
    /// </summary>
    public static int numbers = 1;
    public GameObject noaddFreeBtn;
    /// <summary>
    /// Moved to y -4.75 when the settings panel opens and snapped back to y -7.75 when settings
    /// close.
    /// </summary>
    public GameObject MgBtn;
	// Use this for initialization
	void Start () {
        // Order matters here. Every element is found and parked before the numbers branches
        // animate it, and the billing handlers are attached before queryInventory so that its
        // reply is caught.
        storetitle = GUIUtils.FindAndFit("storetitle");
        settitle = GUIUtils.FindAndFit("settitle");

        selecttitle = GUIUtils.FindAndFit("selecttitle");

        bike = GUIUtils.FindAndFit("bike");
        racing = GUIUtils.FindAndFit("racing");
        year = GUIUtils.FindAndFit("2014");
        top = GUIUtils.FindAndFit("top");
        fire = GUIUtils.FindAndFit("fire");

        commonbg = GUIUtils.FindAndFit("commonbg");
        // The settings title starts transparent, and Gotosettingsup fades it up to 1.
        iTween.FadeTo(settitle.gameObject, iTween.Hash("alpha", 0, "easeType", iTween.EaseType.easeOutSine));
        commonbg.gameObject.SetActive(false);
        storetitle.gameObject.SetActive(false);
        selecttitle.gameObject.SetActive(false);

        score = GameObject.Find("score").guiText;
        // Reads Final Score, falls back to MotorControl.totalscore when no key is saved, and shows
        // the value with a trailing $.
        score.text = " " +  PlayerPrefs.GetInt("Final Score", MotorControl.totalscore) +"$";
        menuareaforsound = GameObject.Find("Menu Area");

        // Whichever is higher wins between the in-memory progress and the saved currentLevel.
        // Example: saved 3 and levelstoopen 5 gives LevelNum 5, saves 5 and opens levels 2–5;
        // saved 6 and levelstoopen 1 loads 6 into levelstoopen. CheckLevels runs here, before
        // L2–L10 are reassigned by name further down, so it works on whatever those public fields
        // hold at this point.
        if (levelstoopen > PlayerPrefs.GetInt("currentLevel",LevelNum))
        {
            LevelNum = levelstoopen;
            PlayerPrefs.SetInt("currentLevel", LevelNum);
            CheckLevels();
        }else{
            Debug.Log(numbers + " :: " + PlayerPrefs.GetInt("currentLevel", LevelNum));
            levelstoopen = PlayerPrefs.GetInt("currentLevel", LevelNum);
            CheckLevels();
        }

        // Shifted 35 units left; only the numbers == 4 branch below shifts it back.
        lightt.transform.position = new Vector3(lightt.transform.position.x - 35,lightt.transform.position.y, lightt.transform.position.z);
        morestore = GUIUtils.FindAndFit("morestore");
        homestore = GUIUtils.FindAndFit("homestore");
        nbuy = GUIUtils.FindAndFit("nbuy");
        ubuy = GUIUtils.FindAndFit("ubuy");
        ulbuy = GUIUtils.FindAndFit("ulbuy");
        storebtn = GUIUtils.FindAndFit("storebtn");
        side = GUIUtils.FindAndFit("side");
        side1 = GUIUtils.FindAndFit("side1");
        boxstore = GameObject.Find("boxstore").guiTexture;
        // A pixelInset of (-w/2, -h/2, w, h) centres a full-screen rectangle on the texture's
        // position. At 1280x720 that is (-640, -360, 1280, 720), and boxstore is placed at the
        // viewport centre below, so it covers the screen.
        boxstore.pixelInset = new Rect(-Screen.width/2, -Screen.height/2, Screen.width, Screen.height);
        noads = GUIUtils.FindAndFit("noads");
        unlockbikes = GUIUtils.FindAndFit("unlockbikes");
        unlockbikesandlevels = GUIUtils.FindAndFit("unlockbikesandlevels");

        title = GameObject.Find("title").guiTexture;
        title.pixelInset =new Rect(Screen.width, Screen.height, -Screen.width/2,-Screen.height/2);
        tap = GUIUtils.FindAndFit("continue");
        buyPro = GUIUtils.FindAndFit("buyprobutton");
        startrace = GUIUtils.FindAndFit("startrace");
        moregames = GUIUtils.FindAndFit("MOREGAMES");
        settings = GUIUtils.FindAndFit("SETTINGS");
        settingsbg = GUIUtils.FindAndFit("sett");
        settcontent = GUIUtils.FindAndFit("settcontent");
        content = GUIUtils.FindAndFit("content");
        soundoff = GUIUtils.FindAndFit("off");
        settingmore = GUIUtils.FindAndFit("smore");
        fb = GUIUtils.FindAndFit("fb");
        sback = GUIUtils.FindAndFit("sback");

        selectlevel = GameObject.Find("selectlevel").guiTexture;
        // Same full-screen centred inset as boxstore, so the level panel covers the view once it
        // sits at x 0.
        selectlevel.pixelInset = new Rect(-Screen.width/2, -Screen.height/2, Screen.width, Screen.height);
        lmore = GUIUtils.FindAndFit("lmore");
        lhome = GUIUtils.FindAndFit("lhome");

        box = GUIUtils.FindAndFit("box");
        achvmnt = GUIUtils.FindAndFit("achvmnt");
        leaderboard = GUIUtils.FindAndFit("leaderboard");

        L1 = GUIUtils.FindAndFit("L1");
        L2 = GUIUtils.FindAndFit("L2_lock");
        L3 = GUIUtils.FindAndFit("L3_lock");
        L4 = GUIUtils.FindAndFit("L4_lock");
        L5 = GUIUtils.FindAndFit("L5_lock");
        L6 = GUIUtils.FindAndFit("L6_lock");
        L7 = GUIUtils.FindAndFit("L7_lock");
        L8 = GUIUtils.FindAndFit("L8_lock");
        L9 = GUIUtils.FindAndFit("L9_lock");
        L10 = GUIUtils.FindAndFit("L10_lock");

        // GUITexture transforms use viewport coordinates, 0 to 1 across the screen, and z sets
        // draw order. An x of 1 or more, or a y of -1 or 1, parks an element off-screen until a
        // tween brings it in.
        morestore.transform.position = new Vector3(0.01f, 1, 3);
        homestore.transform.position = new Vector3(0.72f, -1, 3);
        nbuy.transform.position = new Vector3(0.19f, -1, 3);
        ubuy.transform.position = new Vector3(0.45f, -1, 3);
        ulbuy.transform.position = new Vector3(0.70f, -1, 3);
        storebtn.transform.position = new Vector3(0.85f, -1, 1);
        boxstore.transform.position = new Vector3(0.5f, 0.5f, 0);
        noads.transform.position = new Vector3(1f, 0.25f, 2);
        unlockbikes.transform.position = new Vector3(1f, 0.25f, 2);
        unlockbikesandlevels.transform.position = new Vector3(1f, 0.25f, 2);

        achvmnt.transform.position = new Vector3(0.86f, 1, 0);
        leaderboard.transform.position = new Vector3(0.8f, 1, 0);
        title.transform.position = new Vector3(-0.24f, -0.13f, 0);
        tap.transform.position = new Vector3(1f, 0.3f, 0);
        buyPro.transform.position = new Vector3(1f, 0.095f, 0);
        startrace.transform.position = new Vector3(0.23f, -1, 1);
        moregames.transform.position = new Vector3(0.23f, -1, 2);
        settings.transform.position = new Vector3(0.23f, -1, 2);
        // The settings background waits at x -2, left of the view. Gotosettingsup snaps it to 0,
        // and Checkposition returns it here.
        settingsbg.transform.position = new Vector3(-2, 0, 21.9f);
        soundoff.transform.position = new Vector3(0.2f, -1, 23f);
        settingmore.transform.position = new Vector3(0.57f, -1, 23f);

        fb.transform.position = new Vector3(0.43f, -1, 23f);
        sback.transform.position = new Vector3(0.123f, -1, 23f);

        // Content starts fully transparent, and Gotosettingsup fades it in.
        Color newcolor = content.color;
        newcolor.a = 0;
        content.color = newcolor;
        content.transform.position = new Vector3(.09f, .03f, 22);

        lmore.transform.position = new Vector3(0, -1, 3);
        lhome.transform.position = new Vector3(0.8f, -1, 3);

        // The level strip waits at x 2, right of the view, until Gotolevels or the numbers == 3
        // path slides it to 0.
        levels.transform.position = new Vector3(+2, -.05f, 0);

        // The side elements stay hidden until SideCheck shows them one second after the level
        // picker opens.
        side.gameObject.active = false;
        side1.gameObject.active = false;

        if (numbers == 1)
            Starting();

        // Opens straight into the level picker with its own staggered slide-ins instead of
        // Gotolevels. It sets level so dragging works at once.
        if (numbers == 3)
        {
            StartCoroutine("SideCheck");
            title.gameObject.transform.position = new Vector3(.02f, 1, 0);
            iTween.MoveTo(selectlevel.gameObject, iTween.Hash("x", 0, "delay", 0.3f, "easeType", iTween.EaseType.easeOutSine));
            iTween.MoveTo(levels, iTween.Hash("x", 0, "delay", 0.5f, "easeType", iTween.EaseType.easeOutSine));
            iTween.MoveTo(lmore.gameObject, iTween.Hash("y", 0.09f, "delay", 0.8f, "easeType", iTween.EaseType.easeOutSine));
            iTween.MoveTo(lhome.gameObject, iTween.Hash("y", 0.1f, "delay", 0.5f, "easeType", iTween.EaseType.easeOutSine));
            level = true;
            gameObject.SendMessage("SoundNew");
        }

        // Opens the store. Gotolevelsdown deactivates commonbg, so commonbg is switched back on
        // after that call. The three product cards come in from the right, and the buy buttons
        // rise from below at 0.2 s steps.
        if (numbers == 2)
        {
            selectlevel.gameObject.SetActive(false);
            storetitle.gameObject.SetActive(true);
            iTween.FadeTo(boxstore.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", iTween.EaseType.easeOutQuint));
            Gotolevelsdown();
            iTween.MoveTo(score.gameObject, iTween.Hash("y", 0.85f, "easeType", iTween.EaseType.easeOutSine));
            print(" store page ???");
            commonbg.gameObject.SetActive(true);
            iTween.MoveTo(boxstore.gameObject, iTween.Hash("x", 0.5, "easeType", iTween.EaseType.easeOutQuint));
            iTween.MoveTo(noads.gameObject, iTween.Hash("x", 0.15f, "delay", 0.2f, "easeType", iTween.EaseType.easeOutQuint));
            iTween.MoveTo(unlockbikes.gameObject, iTween.Hash("x", 0.405f, "delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
            iTween.MoveTo(unlockbikesandlevels.gameObject, iTween.Hash("x", 0.66f, "delay", 0.6f, "easeType", iTween.EaseType.easeOutQuint));
            iTween.MoveTo(nbuy.gameObject, iTween.Hash("y", 0.13f, "delay", 0.2f, "easeType", iTween.EaseType.easeOutQuint));
            iTween.MoveTo(ubuy.gameObject, iTween.Hash("y", 0.13f, "delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
            iTween.MoveTo(ulbuy.gameObject, iTween.Hash("y", 0.13f, "delay", 0.6f, "easeType", iTween.EaseType.easeOutQuint));
            iTween.MoveTo(homestore.gameObject, iTween.Hash("y", 0f, "delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
            gameObject.SendMessage("SoundNew");
        }

        // Undoes the 35-unit light shift from above, opens the level picker and sends the store
        // elements off-screen. Gotostoredown itself calls Gotolevels again.
        if(numbers == 4)
        {

        lightt.SetActive(true);
        lightt.transform.position = new Vector3(lightt.transform.position.x +35, lightt.transform.position.y, lightt.transform.position.z);
        Gotolevels();
        Gotostoredown();
        }
        print("Is exists" + numbers);

        // Hides buy buttons from saved state before the inventory query answers. The bikebuyed
        // slots are filled further down, so the bike tests here read whatever the array already
        // holds.
        checkLocks();

        string publicKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
        // The handlers join the plugin's static events before the query, so its asynchronous reply
        // reaches this instance.
        GoogleIAB.init(publicKey);
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        onTimeclick = false;
        // These three product IDs are also matched in the purchase, inventory and buy-button code,
        // so keep every copy in step when one changes.
        var skus = new string[] {
                           "com.norvatec.motobikeracing3d.noads",
                           "com.norvatec.motobikeracing3d.unlockallbikes",
                           "com.norvatec.motobikeracing3d.unlockallbikesandlevels"
                           };
        GoogleIAB.queryInventory(skus);
   
        // Copies saved bike unlocks into BikeSelection.bikebuyed slots 1–4; slot 0 is not set
        // here. Any stored value other than the exact string true leaves the slot unchanged.
        if(PlayerPrefs.GetString(gameEnum.Bike2UnLocked) == "true")
        {
            BikeSelection.bikebuyed[1] = 1;
        }
        if(PlayerPrefs.GetString(gameEnum.Bike3UnLocked) == "true")
        {
            BikeSelection.bikebuyed[2] = 1;
        }
        if(PlayerPrefs.GetString(gameEnum.Bike4UnLocked) == "true")
        {
            BikeSelection.bikebuyed[3] = 1;
        }
        if(PlayerPrefs.GetString(gameEnum.Bike5UnLocked) == "true")
        {
            BikeSelection.bikebuyed[4] = 1;
        }
      PromiseAdsManager.Instance.ShowAd(GameState.MENU);
	}

    /// <summary>
    /// Hides store buy buttons for products already owned. The no-ads button hides on the saved
    /// NoAds flag. The bikes button hides when all five bikebuyed slots are 1, and the
    /// bikes-and-levels button when that holds and LevelNum is at least 10. The method only
    /// deactivates, so repeat calls change nothing further.
    /// </summary>
    void checkLocks()
    {
        // The nbuy test uses Unity's object truth check, so nothing happens here when the button
        // reference is missing or destroyed.
        if (PlayerPrefs.GetString("NoAds") == "true" && nbuy)
        {
            nbuy.gameObject.SetActive(false);      
        }
        if (BikeSelection.bikebuyed[0] == 1 && BikeSelection.bikebuyed[1] == 1 && BikeSelection.bikebuyed[2] == 1 && BikeSelection.bikebuyed[3] == 1 && BikeSelection.bikebuyed[4] == 1)
        {
            ubuy.gameObject.SetActive(false);    
        }
        if ((BikeSelection.bikebuyed[0] == 1 && BikeSelection.bikebuyed[1] == 1 && BikeSelection.bikebuyed[2] == 1 && BikeSelection.bikebuyed[3] == 1 && BikeSelection.bikebuyed[4] == 1) && LevelNum >= 10)
        {
            ulbuy.gameObject.SetActive(false);      
        }
    }
    #region IAB Functions
    /// <summary>
    /// Applies a completed purchase: it stores the product's unlock flags in PlayerPrefs, hides
    /// that product's button, then runs checkLocks. It writes PlayerPrefs only and leaves
    /// BikeSelection.bikebuyed and LevelNum as they are. checkLocks' bike and level tests therefore
    /// see their old values until Start reads the keys again.
    /// </summary>
    void purchaseSucceededEvent(GooglePurchase purchase, int dummyparam = 0)
    {
        onTimeclick = false;
        if (purchase.productId == "com.norvatec.motobikeracing3d.noads")
        {
            PlayerPrefs.SetString("NoAds", "true");
            nbuy.gameObject.SetActive(false);      
        }
        if (purchase.productId == "com.norvatec.motobikeracing3d.unlockallbikes")
        {
            PlayerPrefs.SetString(gameEnum.Bike2UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Bike3UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Bike4UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Bike5UnLocked, "true");
            ubuy.gameObject.SetActive(false);    
        }
        if (purchase.productId == "com.norvatec.motobikeracing3d.unlockallbikesandlevels")
        {
            PlayerPrefs.SetString(gameEnum.Bike2UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Bike3UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Bike4UnLocked, "true");
            PlayerPrefs.SetString(gameEnum.Bike5UnLocked, "true");
            // Saving currentLevel as 10 makes the next Start load 10 into levelstoopen, and
            // CheckLevels then opens levels 2–10.
            PlayerPrefs.SetInt("currentLevel", 10);
            ulbuy.gameObject.SetActive(false);      
        }
        checkLocks();
    }
     
     
    /// <summary>
    /// Clears the click guard and detaches itself from the failed event, so only the first failure
    /// after Start reaches here. It then asks for the inventory again, so owned products are still
    /// applied through queryInventorySucceededEvent.
    /// </summary>
    void purchaseFailedEvent(string error, int aa = 0)
    {
        onTimeclick = false;
        GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
        var skus = new string[] {
                           "com.norvatec.motobikeracing3d.noads",
                           "com.norvatec.motobikeracing3d.unlockallbikes",
                           "com.norvatec.motobikeracing3d.unlockallbikesandlevels"
                           };
        GoogleIAB.queryInventory(skus);
    }

    /// <summary>
    /// A failed inventory query changes nothing; the screen keeps the state already set from
    /// PlayerPrefs.
    /// </summary>
    void queryInventoryFailedEvent(string error)
    {

    }

    /// <summary>
    /// Reapplies owned products from the store's inventory reply, with the same unlock writes as a
    /// fresh purchase. For the no-ads product it only saves the flag, and the checkLocks call at
    /// the end then hides nbuy from that flag. An empty purchase list changes nothing apart from
    /// that checkLocks pass.
    /// </summary>
    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
        Prime31.Utils.logObject(purchases);
        Prime31.Utils.logObject(skus);
        foreach (GooglePurchase purchase in purchases)
        {
            if (purchase.productId == "com.norvatec.motobikeracing3d.noads")
            {
                PlayerPrefs.SetString("NoAds", "true");
            }
            if (purchase.productId == "com.norvatec.motobikeracing3d.unlockallbikes")
            {
                PlayerPrefs.SetString(gameEnum.Bike2UnLocked, "true");
                PlayerPrefs.SetString(gameEnum.Bike3UnLocked, "true");
                PlayerPrefs.SetString(gameEnum.Bike4UnLocked, "true");
                PlayerPrefs.SetString(gameEnum.Bike5UnLocked, "true");
                ubuy.gameObject.SetActive(false);    
            }
            if (purchase.productId == "com.norvatec.motobikeracing3d.unlockallbikesandlevels")
            {
                PlayerPrefs.SetString(gameEnum.Bike2UnLocked, "true");
                PlayerPrefs.SetString(gameEnum.Bike3UnLocked, "true");
                PlayerPrefs.SetString(gameEnum.Bike4UnLocked, "true");
                PlayerPrefs.SetString(gameEnum.Bike5UnLocked, "true");
                PlayerPrefs.SetInt("currentLevel", 10);
                ulbuy.gameObject.SetActive(false);      
            }
        }
        checkLocks();

    }

    #endregion
    /// <summary>
    /// Plays the title intro. The backdrop fades in, bg moves from a fixed point to its current
    /// place, and the title words slide in at 0.5, 0.7 and 0.9 s. Fire and top then fade in, and
    /// the three menu buttons rise at 1.8, 2.0 and 2.2 s. Start uses it when numbers is 1, and the
    /// settings back and level home taps use it to return here; it also hides the level panel,
    /// clears the store box alpha and requests a menu ad.
    /// </summary>
    void Starting()
    {
        iTween.FadeTo(startbg, iTween.Hash("alpha", 1, "time", 0.01f));
        iTween.MoveFrom(bg, iTween.Hash("x", 381.5109f, "y", 246.7579, "z", 1314.668, "delay", 0.4f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
        iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.5, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(bike.gameObject, iTween.Hash("x", .19f, "delay", .5f, "time", .5f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(racing.gameObject, iTween.Hash("x", .14f, "delay", .7f, "time", .5f, "easeType", iTween.EaseType.easeOutSine));
        fire.gameObject.SetActive(true);
        top.gameObject.SetActive(true);
        iTween.MoveTo(year.gameObject, iTween.Hash("x", .315f, "delay", .9f, "time", .5f, "easeType", iTween.EaseType.easeOutSine));
        iTween.FadeFrom(fire.gameObject, iTween.Hash("alpha", 0, "time", 1.2, "delay", 1.2f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.FadeFrom(top.gameObject, iTween.Hash("alpha", 0, "time", 2, "delay", 1.5f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(startrace.gameObject, iTween.Hash("y", .3f, "delay", 1.8f, "time", 1f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(settings.gameObject, iTween.Hash("y", .175f, "delay", 2f, "time", 1f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(moregames.gameObject, iTween.Hash("y", .052f, "delay", 2.2f, "time", 1f, "easeType", iTween.EaseType.easeOutSine));
        selectlevel.gameObject.SetActive(false);
        iTween.FadeTo(boxstore.gameObject, iTween.Hash("alpha", 0, "time", 0.01f));
        PromiseAdsManager.Instance.ShowAd(GameState.MENU);
    }
	// Update is called once per frame
	void Update () {
        // Runs the level strip drag while level is true, then handles taps on release. The hit
        // tests below are separate ifs, so one release can fire several actions where rectangles
        // overlap.
        if (level)
        {
            // Hard left limit: each frame the strip is clamped back to x -1.2 before any drag
            // moves it.
            if (levels.transform.position.x <= -1.2f)
            {
                levels.transform.position = new Vector3(-1.2f, levels.transform.position.y, levels.transform.position.z);
            }

            if (Input.GetMouseButtonDown(0))
            {
                intpos = Input.mousePosition;
            }
            if (Input.GetMouseButton(0))
            {
                secondpos = Input.mousePosition;
                // dif is the horizontal pixel distance from the press, negative when dragging
                // left, and it is used directly as the Lerp target x. With t = deltaTime * 0.008,
                // about 0.00013 at 60 fps, a 300-pixel left drag moves the strip about 0.04
                // viewport units per frame from x 0 toward -300. The clamp above stops it at -1.2.
                float dif = secondpos.x - intpos.x;
                if (levels.transform.position.x >= -1.6f && dif < 0)
                {
                    levels.transform.position = Vector3.Lerp(levels.transform.position, new Vector3(dif, levels.transform.position.y, levels.transform.position.z), Time.deltaTime * 0.008f);
                }
                else if (levels.transform.position.x <= 0 && dif >= 0)
                {
                    // Dragging right moves the strip back only while it sits at or left of x 0.
                    levels.transform.position = Vector3.Lerp(levels.transform.position, new Vector3(dif, levels.transform.position.y, levels.transform.position.z), Time.deltaTime * 0.008f);
                }
            }
        }
        // Everything below runs once, on the frame the primary button is released.
        if (Input.GetMouseButtonUp(0))
        {
            if (title.HitTest(Input.mousePosition))
            {
                print("Is exists");
            }
            if (moregames.GetScreenRect().Contains(Input.mousePosition))
            {
                PromiseAdsManager.Instance.ShowMoreGamesNew();
            }
            if (morestore.GetScreenRect().Contains(Input.mousePosition))
            {
                PromiseAdsManager.Instance.ShowMoreGamesNew();
            }
            if (settingmore.GetScreenRect().Contains(Input.mousePosition))
            {
                PromiseAdsManager.Instance.ShowMoreGamesNew();
            }
            if (fb.GetScreenRect().Contains(Input.mousePosition))
            {
                IntegerMoreGames.Share();
            }
            if (achvmnt.GetScreenRect().Contains(Input.mousePosition))
            {

            }
            if (leaderboard.GetScreenRect().Contains(Input.mousePosition))
            {

            }

            // Level 1 always opens, while L2–L10 respond only after CheckLevels has given them
            // their open texture. Each sets BikeSelection.levelselected before loading the garage
            // 3 scene.
            if (L1.GetScreenRect().Contains(Input.mousePosition))
            {
                BikeSelection.levelselected = 1;
                Application.LoadLevel("garage 3");
            }
            if (L2.GetScreenRect().Contains(Input.mousePosition) && L2.texture == level2)
            {
                BikeSelection.levelselected = 2;
                Application.LoadLevel("garage 3");
                Debug.Log("Level2");
            }
            if (L3.GetScreenRect().Contains(Input.mousePosition) && L3.texture == level3)
            {
                BikeSelection.levelselected = 3;
                Application.LoadLevel("garage 3");
                Debug.Log("Level3");
            }
            if (L4.GetScreenRect().Contains(Input.mousePosition) && L4.texture == level4)
            {
                BikeSelection.levelselected = 4;
                Application.LoadLevel("garage 3");
                Debug.Log("Level4");
            }
            if (L5.GetScreenRect().Contains(Input.mousePosition) && L5.texture == level5)
            {
                BikeSelection.levelselected = 5;
                Application.LoadLevel("garage 3");
                Debug.Log("Level5");
            }
            if (L6.GetScreenRect().Contains(Input.mousePosition) && L6.texture == level6)
            {
                BikeSelection.levelselected = 6;
                Application.LoadLevel("garage 3");
                Debug.Log("Level6");
            }
            if (L7.GetScreenRect().Contains(Input.mousePosition) && L7.texture == level7)
            {
                BikeSelection.levelselected = 7;
                Application.LoadLevel("garage 3");
                Debug.Log("Level7");
            }
            if (L8.GetScreenRect().Contains(Input.mousePosition) && L8.texture == level8)
            {
                BikeSelection.levelselected = 8;
                Application.LoadLevel("garage 3");
                Debug.Log("Level8");
            }
            if (L9.GetScreenRect().Contains(Input.mousePosition) && L9.texture == level9)
            {
                BikeSelection.levelselected = 9;
                Application.LoadLevel("garage 3");
                Debug.Log("Level9");
            }
            if (L10.GetScreenRect().Contains(Input.mousePosition) && L10.texture == level10)
            {
                BikeSelection.levelselected = 10;
                Application.LoadLevel("garage 3");
                Debug.Log("Level10");
            }

            if (tap.GetScreenRect().Contains(Input.mousePosition))
            {

            }
            if (buyPro.GetScreenRect().Contains(Input.mousePosition))
            {

            }
            // Start race opens the level picker; Gotolevels calls Menuback again after this direct
            // call.
            if (startrace.GetScreenRect().Contains(Input.mousePosition))
            {
                Menuback();
                level = true;
                Gotolevels();
            }
            // Settings: the title words slide far left and the menu buttons drop to y -13 in 0.1
            // s, then the settings panel opens.
            if (settings.GetScreenRect().Contains(Input.mousePosition))
            {
                iTween.MoveTo(bike.gameObject, iTween.Hash("x", -21f, "delay", .5f, "time", .5f, "easeType", iTween.EaseType.easeOutSine));
                iTween.MoveTo(racing.gameObject, iTween.Hash("x", -14f, "delay", .7f, "time", .5f, "easeType", iTween.EaseType.easeOutSine));
                iTween.MoveTo(year.gameObject, iTween.Hash("x", -315f, "delay", .9f, "time", .5f, "easeType", iTween.EaseType.easeOutSine));
                iTween.MoveTo(startrace.gameObject, iTween.Hash("y", -13f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
                iTween.MoveTo(settings.gameObject, iTween.Hash("y", -13f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
                iTween.MoveTo(moregames.gameObject, iTween.Hash("y", -13f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
                Gotosettingsup();
            }
            // Back from settings: MgBtn snaps down almost at once, the panel slides out and the
            // title intro replays.
            if (sback.GetScreenRect().Contains(Input.mousePosition))
            {
                iTween.MoveTo(MgBtn, iTween.Hash("x", 12.85f, "y",-7.75f, "time", 0.001f, "easeType", iTween.EaseType.easeOutQuint));
                Gotosettingsdown();
                Starting();
            }
            // Toggles sound for this scene's two AudioSources and sets the static soundoff flags
            // read by Mycamera, BikeSelection and loading: 1 for muted, 0 for on. Both ifs run
            // after muted is flipped, so exactly one of them applies. The state is not saved, and
            // muted starts false on each load.
            if (soundoff.GetScreenRect().Contains(Input.mousePosition))
            {
                muted = !muted;
                if (!muted)
                {
                    menuareaforsound.audio.enabled = true;
                    soundoff.texture = off;
                    audio.enabled = true;

                    Mycamera.soundoff = 0;
                    BikeSelection.soundoff = 0;
                    loading.soundoff = 0;
                }
                if (muted)
                {
                    menuareaforsound.audio.enabled = false;
                    audio.enabled = false;
                    BikeSelection.soundoff = 1;
                    loading.soundoff = 1;
                    Mycamera.soundoff = 1;
                    soundoff.texture = soundon;
                }  
            }

            // Home from the level picker closes it and replays the title intro.
            if (lhome.GetScreenRect().Contains(Input.mousePosition))
            {
                Gotolevelsdown(); 
                Starting();
            }
            if (lmore.GetScreenRect().Contains(Input.mousePosition))
            {
               PromiseAdsManager.Instance.ShowMoreGamesNew();
            }

            // Store: the level picker closes first. Gotolevelsdown deactivates commonbg, so
            // commonbg is switched back on after that call, and the cards and buttons then slide
            // in with staggered delays.
            if (storebtn.GetScreenRect().Contains(Input.mousePosition))
            {
                
                print("___ store");      
                Gotolevelsdown();
                commonbg.gameObject.SetActive(true);
                iTween.MoveTo(boxstore.gameObject, iTween.Hash("x", 0, "easeType", iTween.EaseType.easeOutQuint));
                iTween.MoveTo(noads.gameObject, iTween.Hash("x", 0.19f, "delay", 0.2f, "easeType", iTween.EaseType.easeOutQuint));
                iTween.MoveTo(unlockbikes.gameObject, iTween.Hash("x", 0.395f, "delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
                iTween.MoveTo(unlockbikesandlevels.gameObject, iTween.Hash("x", 0.64f, "delay", 0.6f, "easeType", iTween.EaseType.easeOutQuint));
                iTween.MoveTo(nbuy.gameObject, iTween.Hash("y", 0.13f, "delay", 0.2f, "easeType", iTween.EaseType.easeOutQuint));
                iTween.MoveTo(ubuy.gameObject, iTween.Hash("y", 0.13, "delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
                iTween.MoveTo(ulbuy.gameObject, iTween.Hash("y", 0.13,"delay", 0.6f, "easeType", iTween.EaseType.easeOutQuint));
                iTween.MoveTo(homestore.gameObject, iTween.Hash("y", 0.09f, "delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
                iTween.MoveTo(morestore.gameObject, iTween.Hash("y", 0.09f, "delay", 0.2f, "easeType", iTween.EaseType.easeOutQuint));
                gameObject.SendMessage("SoundNew");
            }
            // Leaving the store loads the garage 3 scene.
            if (homestore.GetScreenRect().Contains(Input.mousePosition))
            {
                storetitle.gameObject.SetActive(true);
                Application.LoadLevel("garage 3");
            }
            // Each buy button starts a purchase only when onTimeclick is false and the button is
            // still active, so buttons hidden by checkLocks cannot buy again. The result arrives
            // through purchaseSucceededEvent or purchaseFailedEvent.
            if (nbuy.GetScreenRect().Contains(Input.mousePosition) && !onTimeclick && nbuy.gameObject.activeInHierarchy)
            {
                print("one");
                GoogleIAB.purchaseProduct("com.norvatec.motobikeracing3d.noads", "payload that gets stored and returned");
            }
            if (ubuy.GetScreenRect().Contains(Input.mousePosition) && !onTimeclick && ubuy.gameObject.activeInHierarchy)
            {
                print("two");
                GoogleIAB.purchaseProduct("com.norvatec.motobikeracing3d.unlockallbikes", "payload that gets stored and returned");
            }
            if (ulbuy.GetScreenRect().Contains(Input.mousePosition) && !onTimeclick && ulbuy.gameObject.activeInHierarchy)
            {
                print("three");
                GoogleIAB.purchaseProduct("com.norvatec.motobikeracing3d.unlockallbikesandlevels", "payload that gets stored and returned");
            }
        

        }
	}

    /// <summary>
    /// Waits 1.5 s, then parks the level panel at x -2, left of the view.
    /// </summary>
    IEnumerator CheckSelectlevelPos()
    {
        yield return new WaitForSeconds(1.5f);
      selectlevel.transform.position = new  Vector3(-2f, 0.01f, 0f);
    }

    /// <summary>
    /// Started by Gotosettingsdown. Its 1.5 s wait matches the 1.5 s slide of the settings
    /// background to x 1, after which the background snaps back to x -2, the spot Start leaves it
    /// in.
    /// </summary>
    IEnumerator Checkposition()
    {
        yield return new WaitForSeconds(1.5f);
        settingsbg.transform.position = new Vector3(-2, 0, 21.9f);
    }

    /// <summary>
    /// Clears the title screen. Fire and top are hidden, the title words jump to x -1.5 and the
    /// backdrop fades. The menu and store buttons drop to y -1, while the title, achievement and
    /// leaderboard elements move to y 1 above the view. The start race tap and Gotolevels call it.
    /// </summary>
    void Menuback()
    {
        fire.gameObject.SetActive(false);
        top.gameObject.SetActive(false);
        gameObject.SendMessage("SoundNew");
        iTween.MoveTo(settings.gameObject, iTween.Hash("y", -1f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(moregames.gameObject, iTween.Hash("y", -1f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(bike.gameObject, iTween.Hash("x", -1.5f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(racing.gameObject, iTween.Hash("x", -1.5f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(year.gameObject, iTween.Hash("x", -1.5f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
        iTween.FadeTo(startbg, iTween.Hash("alpha", 0, "time", 0.5f));
        iTween.MoveTo(box.gameObject, iTween.Hash("y", -1, "time", 0.3, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(title.gameObject, iTween.Hash("Y", 1f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(startrace.gameObject, iTween.Hash("y", -1f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(moregames.gameObject, iTween.Hash("y", -1f, "delay", 0.05, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(settings.gameObject, iTween.Hash("y", -1.0f, "delay", 0.1, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(storebtn.gameObject, iTween.Hash("y", -1.0f, "delay", 0.15, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(achvmnt.gameObject, iTween.Hash("y", 1f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(leaderboard.gameObject, iTween.Hash("y", 1f, "delay", 0.2f, "easeType", iTween.EaseType.easeOutSine));
    }
    /// <summary>
    /// Target of the delayed Invoke in Gotolevels; its body is empty, so the call does nothing.
    /// </summary>
    void Showlevelad()
    {
       
    }
    /// <summary>
    /// Opens the level picker. It activates the panel and its title, clears the title screen
    /// through Menuback, slides the strip to x 0 after 0.5 s and sets level so Update handles
    /// dragging. SideCheck shows the side elements one second later, and a game-play ad is
    /// requested.
    /// </summary>
    void Gotolevels()
    {
        selectlevel.gameObject.SetActive(true);
        selecttitle.gameObject.SetActive(true);
        Menuback();
        commonbg.gameObject.SetActive(true);
        iTween.FadeTo(boxstore.gameObject, iTween.Hash("alpha", 0,"easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(score.gameObject, iTween.Hash("y", 0.85f, "easeType", iTween.EaseType.easeOutSine));
        iTween.FadeTo(selectlevel.gameObject, iTween.Hash("alpha", 0.4f, "delay", 0.3, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(levels, iTween.Hash("x", 0,"delay", 0.5, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(title.gameObject, iTween.Hash("x", 1f,"delay", 0.5, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(lhome.gameObject, iTween.Hash("y", -0.05f, "delay", 0.5, "easeType", iTween.EaseType.easeOutSine));
        level = true;


        StartCoroutine("SideCheck");
        gameObject.SendMessage("SoundNew");
        PromiseAdsManager.Instance.ShowAd(GameState.GAME_PLAY);

        Invoke("Showlevelad", 1f);
    }
    /// <summary>
    /// Closes the level picker. The panels and commonbg are deactivated, the score goes above the
    /// view, the strip goes to x 1 and the level buttons drop. Clearing level stops drag handling.
    /// It runs before settings or the store open and before the title intro replays.
    /// </summary>
    void Gotolevelsdown()
    {
        selecttitle.gameObject.SetActive(false);
        selectlevel.gameObject.SetActive(false);
        commonbg.gameObject.SetActive(false);
        iTween.MoveTo(score.gameObject, iTween.Hash("y", 1.5f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(levels, iTween.Hash("x", 1f, "delay", 0.05f, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(lmore.gameObject, iTween.Hash("y", -1.5f, "delay", 0.08, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(lhome.gameObject, iTween.Hash("y", -1.5f, "delay", 0.05f, "easeType", iTween.EaseType.easeOutSine));
        level = false;
        
    }
    /// <summary>
    /// Opens settings after closing the level picker. The background snaps to x 0 in 0.003 s, and
    /// its content rises and fades in after about 0.8 to 1 s. The sound and back buttons rise at
    /// 1.3 s, and the light object is turned off here.
    /// </summary>
    void Gotosettingsup()
    {
        Gotolevelsdown();
        iTween.MoveTo(settingsbg.gameObject, iTween.Hash("x", 0f, "time", 0.003, "easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(settcontent.gameObject, iTween.Hash("y",0.3f,"time", 0.7f,"delay",0.8f, "easeType", iTween.EaseType.easeOutSine));
        iTween.FadeTo(content.gameObject, iTween.Hash("amount", 2, "delay", 1f, "time", 1));
        iTween.MoveTo(soundoff.gameObject, iTween.Hash("y", 0.1f, "delay", 1.3f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(sback.gameObject, iTween.Hash("y", 0.1f, "delay", 1.3f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(box.gameObject, iTween.Hash("y", -1, "time", 0.3, "easeType", iTween.EaseType.easeOutQuint));
        iTween.FadeTo(settitle.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.7, "easeType", iTween.EaseType.easeOutSine));
        lightt.SetActive(false);
        
        iTween.MoveTo(MgBtn, iTween.Hash("x", 12.85f, "y", -4.75f,"delay", 0.7f, "easeType", iTween.EaseType.easeOutQuint));
        gameObject.SendMessage("SoundNew");
    }
    /// <summary>
    /// Closes settings. The contents drop below the view, and the title and content go transparent
    /// at once. The background slides right and fades over 1.5 s, and Checkposition resets its x
    /// after that time. settingmore and fb are also sent to y -1 here.
    /// </summary>
    void Gotosettingsdown()
    {
        gameObject.SendMessage("SoundNew");
        StartCoroutine("Checkposition");
        iTween.MoveTo(settcontent.gameObject, iTween.Hash("y",-12f, "time", 1.5,"easeType", iTween.EaseType.easeOutSine));
        iTween.FadeTo(settitle.gameObject, iTween.Hash("alpha", 0, "time", 0,"easeType", iTween.EaseType.easeOutSine));
        iTween.MoveTo(settingsbg.gameObject, iTween.Hash("x", 1f, "time", 1.5, "easeType", iTween.EaseType.easeOutSine));
        iTween.FadeTo(settingsbg.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "easeType", iTween.EaseType.easeOutSine));
        iTween.FadeTo(content.gameObject, iTween.Hash("amount", 0, "time", 0f));
        iTween.MoveTo(soundoff.gameObject, iTween.Hash("y", -1f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(settingmore.gameObject, iTween.Hash("y", -1f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(fb.gameObject, iTween.Hash("y", -1f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(sback.gameObject, iTween.Hash("y", -1f, "easeType", iTween.EaseType.easeOutQuint));

    }
    /// <summary>
    /// Leaves the store for the level picker. The store cards go right to x 1, the buy buttons go
    /// down and the home button goes up; then Gotolevels opens the picker and the light is turned
    /// back on.
    /// </summary>
    void Gotostoredown()
    {
        gameObject.SendMessage("SoundNew");
        iTween.FadeTo(boxstore.gameObject, iTween.Hash("alpha", 0, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(noads.gameObject, iTween.Hash("x", 1f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(unlockbikes.gameObject, iTween.Hash("x", 1f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(unlockbikesandlevels.gameObject, iTween.Hash("x", 1f, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(nbuy.gameObject, iTween.Hash("y", -1, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(ubuy.gameObject, iTween.Hash("y", -1, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(ulbuy.gameObject, iTween.Hash("y", -1, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(homestore.gameObject, iTween.Hash("y", 1, "easeType", iTween.EaseType.easeOutQuint));
        Gotolevels();
        lightt.SetActive(true);
        gameObject.SendMessage("SoundNew");
    }
    /// <summary>
    /// Gives every level from 2 up to levelstoopen its open texture by recursion. Each branch sets
    /// one texture, lowers levelstoopen by one and calls itself until the value reaches 2; for
    /// example, 4 sets L4, then L3, then L2. The method leaves levelstoopen at 2 whenever it
    /// started between 2 and 10, and with 1 or above 10 nothing changes.
    /// </summary>
    void CheckLevels()
    {
        if (levelstoopen == 2)
        {
            L2.texture = level2;
        }
        if (levelstoopen == 3)
        {
            L3.texture = level3;
            levelstoopen = 2;
            CheckLevels();
        }
        if (levelstoopen == 4)
        {
            L4.texture = level4;
            levelstoopen = 3;
            CheckLevels();
        }
        if (levelstoopen == 5)
        {
            L5.texture = level5;
            levelstoopen = 4;
            CheckLevels();
        }
        if (levelstoopen == 6)
        {
            L6.texture = level6;
            levelstoopen = 5;
            CheckLevels();
        }
        if (levelstoopen == 7)
        {
            L7.texture = level7;
            levelstoopen = 6;
            CheckLevels();
        }
        if (levelstoopen == 8)
        {
            L8.texture = level8;
            levelstoopen = 7;
            CheckLevels();
        }
        if (levelstoopen == 9)
        {
            L9.texture = level9;
            levelstoopen = 8;
            CheckLevels();
        }
        if (levelstoopen == 10)
        {
            L10.texture = level10;
            levelstoopen = 9;
            CheckLevels();
        }
    }

    /// <summary>
    /// Shows side and side1 one second after the level picker opens, whether through Gotolevels or
    /// the numbers == 3 path.
    /// </summary>
    IEnumerator SideCheck()
    {
        yield return new WaitForSeconds(1f);
        side.gameObject.active = true;
        side1.gameObject.active = true;
    }
}
