/*
 * Runs a timed shooting level from one component. Start freezes time and works out screen-relative
 * GUI sizes, Update counts the level timer down, and OnGUI draws the crosshair, score, health bar,
 * pause button and the fire and scope buttons on each GUI pass. Holding the fire button calls
 * BulletFire, which spends a 30-round magazine, starts reloads and casts a ray from the screen
 * centre through OnColliderHit. Hits on tagged enemies add 10 to the score and play death
 * animations. The static isPause, isSnipper and currentHealth are shared with other scripts, and
 * OnGUI ends the level as a win when score / 10 equals enimiesKilledInLevel1, or as a loss when
 * currentHealth drops to zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The same object must also carry an AudioSource and a Camera, because Start, the voice methods
/// and DrawGamePlayGUI fetch both with GetComponent.
/// </summary>
[RequireComponent(typeof(CharacterController))]
[System.Serializable]
public class GameManager : MonoBehaviour
{
    public GameObject prefebFireEffect;

    public GameObject prefebTerrain;

    public GameObject gunFireFlamePos;

    public GameObject gunFireFlame;

    public Rigidbody enemyRegdollPrefab;
    public GameObject GunMachine;
    private GameObject fireEffect;
    private GameObject enemyRegdoll;

    public GameObject heliAudio;
    public GameObject explosion;
    public GameObject gameOverPanel;
    public GameObject congratesPanel;
    public GameObject descriptionPanel;
    public GameObject pausePanel;
    public GameObject timePanel;

    int enimiesKilled;
    public int enimiesKilledInLevel1;
    Vector2 touchDeltaPosition;

    /// <summary>
    /// Rounds left in the magazine. BulletFire takes one per shot and ReloadWeapon refills it to
    /// 30.
    /// </summary>
    int playerGunBurst = 30;

    /// <summary>
    /// Whole-second Time.time at which the current reload ends. While Time.time &lt;= timeReload,
    /// both firing and the scope toggle are blocked; it starts at 0, so neither is blocked at
    /// first.
    /// </summary>
    int timeReload;
    /// <summary>
    /// Whole-second time before which the empty-gun click may not repeat.
    /// </summary>
    int dryFireTime;
    /// <summary>
    /// BulletFire fires only while this is &gt;= 0 and reloads only while it is &gt; 0.
    /// </summary>
    int countReload = 90;
    public int[] enemyPower;
    const int INITIAL_HEALTH = 1000;
    int hrs, mints, sec;
    [System.NonSerialized]
    public static int MAX_HEALTH = INITIAL_HEALTH;
    public RaycastHit hit;
    [System.NonSerialized]
    public static bool isSnipper = false;

    [System.NonSerialized]
    public static bool isPause;
    bool isReloadSec;
    bool istexFire = true;

    public bool isAdsPause = true;
    bool isHealthFirstSoundPlay;
    bool isHealthSecondSoundPlay;
    bool isHealthThirdSoundPlay;
    bool isHealthForthSoundPlay;
    bool isFireButtonTexture;
    bool isDeathAds;
    bool isWinAds;
    public float timeLeft;
    public AudioSource helicopterSound;
    public AudioClip ReloadSound, FireSound, playerBurstSound, metalSound, concreteSound, shellSound, heliHitSound;

    public AudioClip circleBackSound,
    ctAffirmSound,
    allQuietSound,
    anyoneSeeAnythingSound,
    nothingHappeningOverHereSound,
    ctEnemysSound,
    theresTooManyOfThemSound,
    ctInposSound,
    hit1EnemyDownSound,
    hit2GoodShotCommanderSound,
    hit3WellDoneSound,
    hit4TheActionsHereSound,
    hit5TheyWontGetAwaySound,
    powerThirtydownOhManSound,
    powerDownFityFireassisSound,
    powerDownSeventySound,
    powerDownNintyblowSound;

    public Text cashEarned, enimies, cashEarnedForGameOver, enimiesForGameOver, countText, Hours, Minutes, Seconds;


    /// <summary>
    /// Read once when the component is created, so later resolution changes do not reach the
    /// layout. Most sizes multiply SH, so buttons scale with screen height.
    /// </summary>
    float SW = Screen.width, SH = Screen.height;
    public GUISkin guiSkin;

    Texture texsnipperPointer;
    public GUIStyle texPause;

    Texture texFire;
    Texture texFire1;
    public GUIStyle texSnipper;

    Texture targetPointer;
    Texture clockBG;
    Texture clockFG;
    public GUIStyle texResume;
    public GUIStyle texRestart;
    public GUIStyle texMenu;
    public GUIStyle nextButton;
    Texture texBG;
    Texture texBGPause;

    float clockFGMaxWidth;

    [System.NonSerialized]
    public static float currentHealth;
    int btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight;

    public int WEAPON_GUN = 1;

    public int SelWeapon = 1;

    Rect rectFire;
    int score, bestScore;


    public CharacterController character;
    public Renderer muzzleFlash;
    int m_LastFrameShot = -10;
    public int health = 500;
    public Headbobber script;
    public DoUnlock unlock;
    public LockLevels Locks;
    public Rigidbody GOPos;

    public void Start()
    {
        // With timeScale at 0, Time.deltaTime is 0, so the level timer does not move until
        // something sets it back to 1. resumeGame is the shown place that does.
        Time.timeScale = 0f;
        muzzleFlash.enabled = false;
        helicopterSound = GetComponent<AudioSource>();
        helicopterSound.Stop();
        // Fire-button hit area in screen coordinates, where y counts up from the bottom, to match
        // mouse and touch positions. The button itself is drawn in GUI coordinates, where y counts
        // down from the top. At SH = 1000 the hit area spans y 100 to 316 from the bottom, while
        // the drawn button spans about 84 to 300.
        rectFire = new Rect(SW - SH * 0.237f, SH - SH * 0.9f, SH * 0.216f, SH * 0.216f);
        loadResources();
        isAdsPause = true;

        // loadResources must run before this line, because clockFG is assigned there.
        clockFGMaxWidth = clockFG.width;
        currentHealth = 102;
        MAX_HEALTH = INITIAL_HEALTH;

        btnHealthWidth = (int)(SH * 0.332f);
        btnHealthHeight = (int)(SH * 0.043f);
        btnHealthX = (int)(SH * 0.02f);
        btnHealthY = (int)(SH * 0.12f);

        // Font sizes follow the screen: at SH = 1000, styles 0 and 1 get 32 and 52 points, and
        // style 2 follows the width instead.
        guiSkin.customStyles[0].fontSize = (int)(SH * 0.032f);
        guiSkin.customStyles[1].fontSize = (int)(SH * 0.052f);
        guiSkin.customStyles[2].fontSize = (int)(SW * 0.02f);
        isPause = false;

        // "True" schedules seven radio lines, 3 seconds apart from 1 to 19 seconds, and "False"
        // mutes the source. Any other stored value, including an unset key, leaves the audio as it
        // is.
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            heliAudio.SetActive(true);
            Invoke("PlayFirstVoiceSound", 1);
            Invoke("PlaySeconVoiceSound", 4);
            Invoke("PlayThirdVoiceSound", 7);
            Invoke("PlayForthVoiceSound", 10);
            Invoke("PlayFithVoiceSound", 13);
            Invoke("PlaySixthVoiceSound", 16);
            Invoke("PlaySeventhVoiceSound", 19);

        }
        else if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            heliAudio.SetActive(false);
            GetComponent<AudioSource>().mute = true;

        }

    }
    /// <summary>
    /// Each voice method plays one clip as a one-shot on this object's AudioSource, so it overlaps
    /// the looping helicopter sound. Start calls these by name through Invoke, so renaming one
    /// breaks that string reference.
    /// </summary>
    public void PlayFirstVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(circleBackSound, 1f);
    }
    public void PlaySeconVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(ctAffirmSound, 1f);
    }
    public void PlayThirdVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(allQuietSound, 1f);
    }
    public void PlayForthVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(anyoneSeeAnythingSound, 1f);
    }
    public void PlayFithVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(nothingHappeningOverHereSound, 1f);
    }
    public void PlaySixthVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(ctEnemysSound, 1f);
    }
    public void PlaySeventhVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(theresTooManyOfThemSound, 1f);
    }

    /// <summary>
    /// Must be started with StartCoroutine. It shows the large activity indicator and finishes
    /// after one yield, and nothing here stops the indicator.
    /// </summary>
    public IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }


    /// <summary>
    /// Loads textures by name from Resources folders. A name that is not found gives null, which
    /// the GUI then draws with no texture. The "1" variants serve as the hover and pressed look,
    /// and nextButton reuses the resume texture for its normal state.
    /// </summary>
    public void loadResources()
    {
        texPause.normal.background = (Texture2D)Resources.Load("pause_icon1");
        texPause.hover.background = (Texture2D)Resources.Load("pause_icon1");
        texPause.active.background = (Texture2D)Resources.Load("pause_icon1");

        texFire = (Texture)Resources.Load("texFire");
        texFire1 = (Texture)Resources.Load("texFire1");

        texSnipper.normal.background = (Texture2D)Resources.Load("texSnipper");
        texSnipper.hover.background = (Texture2D)Resources.Load("texSnipper1");
        texSnipper.active.background = (Texture2D)Resources.Load("texSnipper1");

        targetPointer = (Texture)Resources.Load("texTargetPointer", typeof(Texture));

        clockBG = (Texture)Resources.Load("clockBG", typeof(Texture));
        clockFG = (Texture)Resources.Load("clockFG", typeof(Texture));

        texResume.normal.background = (Texture2D)Resources.Load("texResume");
        nextButton.normal.background = (Texture2D)Resources.Load("texResume");
        texResume.hover.background = (Texture2D)Resources.Load("texResume1");
        texResume.active.background = (Texture2D)Resources.Load("texResume1");

        texRestart.normal.background = (Texture2D)Resources.Load("texRestart");
        texRestart.hover.background = (Texture2D)Resources.Load("texRestart1");
        texRestart.active.background = (Texture2D)Resources.Load("texRestart1");

        texMenu.normal.background = (Texture2D)Resources.Load("texMenu");
        texMenu.hover.background = (Texture2D)Resources.Load("texMenu1");
        texMenu.active.background = (Texture2D)Resources.Load("texMenu1");

        texBGPause = (Texture)Resources.Load("game-paused", typeof(Texture));

        texsnipperPointer = (Texture)Resources.Load("snipper", typeof(Texture));
    }
    public void LateUpdate()
    {

        // BulletFire runs from OnGUI, after LateUpdate, so the flash shows in the frame after the
        // one in which it recorded a shot. The -10 start value never matches a frame count, so it
        // stays off until the first shot.
        if (m_LastFrameShot == Time.frameCount - 1)
            muzzleFlash.enabled = true;
        else
            muzzleFlash.enabled = false;

    }

    // Update is called once per frame
    public void Update()
    {
        // The timer uses scaled time, so it stands still while paused. Mathf.Round rounds halves
        // to even, so 12.5 shows "12" and 13.5 shows "14".
        timeLeft -= Time.deltaTime;
        countText.text = Mathf.Round(timeLeft).ToString();
        // timeLeft stays at or below zero once it expires, so this block repeats every frame after
        // that, rewriting the same panel and texts.
        if (timeLeft <= 0)
        {
            countText.text = "0";
            isPause = true;
            Time.timeScale = 0;
            gameOverPanel.SetActive(true);
            enimiesForGameOver.text = enimiesKilled.ToString();
            cashEarnedForGameOver.text = score.ToString();
            Destroy(pausePanel);
        }
        // ZombiesAI sets this static flag. Clearing it here makes each setting play the explosion
        // once.
        if (ZombiesAI.isRocketFire)
        {

            explosion.gameObject.SetActive(true);
            explosion.gameObject.GetComponent<ParticleSystem>().Play();
            ZombiesAI.isRocketFire = false;
        }

    }


    /// <summary>
    /// GUI.DrawTexture only works inside OnGUI, so this must be called from there. OnGUI calls it
    /// on every pass after death, and isDeathAds limits the interstitial to one. The best score is
    /// written only when exceeded; GetInt returns 0 for an unset key.
    /// </summary>
    public void OnDeath()
    {
        if (!isDeathAds)
        {
            isDeathAds = true;
            ShowAds.ShowInterstitial();
        }

        GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
        if (score > PlayerPrefs.GetInt("bestScore"))
        {
            PlayerPrefs.SetInt("bestScore", score);
            PlayerPrefs.Save();
        }
        heliAudio.SetActive(false);
        guiSkin.customStyles[0].fontSize = Screen.width / 15;
    }

    /// <summary>
    /// Random.Range with int bounds excludes the max, so n is 0, 1 or 2 and the script is enabled
    /// with a 1-in-3 chance. Nothing here disables it again.
    /// </summary>
    public void shake()
    {
        int n = UnityEngine.Random.Range(0, 3);
        if (n == 1)
        {
            script.enabled = true;
        }
    }

    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event, so every check and firing call
    /// below is evaluated on each event.
    /// </summary>
    public void OnGUI()
    {
        GUI.skin = guiSkin;
        if (!isPause)
        {
            this.DrawGamePlayGUI();
        }
        
        // The crosshair is drawn at half size. Its offsets divide by 3.7 and 3.4 rather than 4, so
        // it sits slightly left of and above the exact centre.
        if (currentHealth > 0 && !isSnipper)
            GUI.DrawTexture(new Rect(SW / 2 - targetPointer.width / 3.7f, SH / 2 - targetPointer.height / 3.4f, targetPointer.width / 2, targetPointer.height / 2), targetPointer);

        // Each kill adds 10 to the score, so score 70 means 7 kills. The win check needs exact
        // equality, so with enimiesKilledInLevel1 at 0 the win panel shows at once.
        enimiesKilled = score / 10;
        if (enimiesKilled == enimiesKilledInLevel1)
        {
            isPause = true;
            Time.timeScale = 0;
            enimies.text = enimiesKilled.ToString();
            cashEarned.text = score.ToString();
            congratesPanel.SetActive(true);
            enimies.text= enimiesKilled.ToString();
            // This overwrites the text two lines above with kills × 10, which equals the score
            // because the score only rises in steps of 10.
            cashEarned.text = (enimiesKilled * 10).ToString();
            gameOverPanel.SetActive(false);
            // Completing this level unlocks level 2; progress already past it is kept.
            if (PlayerPrefs.GetInt("levelReached") < 2)
                PlayerPrefs.SetInt("levelReached", 2);
            // This block runs on every GUI pass; the flag limits the interstitial to one per level.
            if (!isWinAds)
            {
                isWinAds = true;
                ShowAds.ShowInterstitial();
            }
        }
        GUI.Label(new Rect(SH * 0.01f, SH * 0.17f, SH * 0.2f, SH * 0.2f), "Score : " + score, guiSkin.customStyles[2]);
        float pos;
        // At full MAX_HEALTH, currentHealth is read as a percentage: at SH = 1000, btnHealthWidth
        // is 332 and health 102 gives 1.02 × 332 / 1.19 ≈ 284.6 pixels. Otherwise currentHealth is
        // replaced by MAX_HEALTH and scaled out of 1000, so 500 gives 0.5 × 332 / 1.19 ≈ 139.5.
        if (MAX_HEALTH == INITIAL_HEALTH)
        {
            pos = ((((currentHealth / 100) * btnHealthWidth) / 1.19f));
        }
        else
        {
            currentHealth = MAX_HEALTH;
            pos = ((((currentHealth / INITIAL_HEALTH) * btnHealthWidth) / 1.19f));
        }
        GUI.DrawTexture(new Rect((SH * 0.059f), btnHealthY + btnHealthY * 0.3f, pos, btnHealthHeight - btnHealthHeight * 1.6f), clockFG);
        // The frame is drawn after the fill, so it layers over it.
        GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);


        // While paused with health left, the helicopter sound is stopped on every pass; resumeGame
        // switches it back on.
        if (isPause && currentHealth > 0) {
            heliAudio.SetActive(false);
            GetComponent<AudioSource>().Stop();
	} 
	if(!isPause){
            // Pausing freezes time, shows the pause and time panels and shows an interstitial each
            // time.
            if (GUI.Button(new Rect(SW - SH * 0.119f, SH * 0.12f, SH * 0.108f, SH * 0.108f), string.Empty, texPause))
            {

                isPause = true;
                Time.timeScale = 0;
                pausePanel.SetActive(true);
                gameOverPanel.SetActive(false);
                descriptionPanel.SetActive(false);
                timePanel.SetActive(true);
                helicopterSound.Stop();
                ShowAds.ShowInterstitial();
            }
        }
        // Setting timeLeft to 0 makes Update's expiry block run on the following frames even at
        // timeScale 0. That block reshows the game-over panel and destroys pausePanel.
        if (currentHealth <= 0)
        {
            Time.timeScale = 0f;
            isPause = true;
            GetComponent<AudioSource>().mute = true;
            gameOverPanel.SetActive(true);
            cashEarnedForGameOver.text = (enimiesKilled * 10).ToString();
            enimiesForGameOver.text = enimiesKilled.ToString();
            timePanel.SetActive(false);
            timeLeft = 0;
            OnDeath();
        }
    }

    Rect rlever;
    /// <summary>
    /// This repeats OnGUI's pause check and also stops at zero health. The scope switches the
    /// camera between 10 and 40 degrees of field of view.
    /// </summary>
    public virtual void DrawGamePlayGUI()
    {
        if (isPause || currentHealth <= 0)
            return;
        if (isSnipper) 
        {
            GetComponent<Camera>().fieldOfView = 10;
            GUI.DrawTexture(new Rect(0, 0, SW, SH), texsnipperPointer, ScaleMode.StretchToFill);
        } 
        else
            GetComponent<Camera>().fieldOfView = 40;
        // Only the Windows editor uses the mouse. Every other platform, including other editors,
        // reads touches.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            // GetMouseButton reports a held button, so holding it calls BulletFire on every pass;
            // the Fire animation sets the actual rate.
            if (rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0))
            {
                GUI.DrawTexture(new Rect(SW - SH * 0.237f - 5, SH * 0.70f - 5, SH * 0.236f, SH * .236f), texFire1);
                BulletFire();
            }
            else
                GUI.DrawTexture(new Rect(SW - SH * 0.237f, SH * 0.70f, SH * 0.216f, SH * 0.216f), texFire);
        }
        else
        {
            // Each touch inside rectFire calls BulletFire. A second touch in the same pass is
            // stopped because the Fire animation is already playing.
            for (int i = 0; i < Input.touchCount; i++)
                if (rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount > 0)
                {
                    isFireButtonTexture = true;
                    BulletFire();
                }
            // The flag is cleared straight after drawing, so the pressed texture shows only on
            // passes where a touch hit the button.
            if (isFireButtonTexture)
            {
                isFireButtonTexture = false;
                GUI.DrawTexture(new Rect(SW - SH * 0.237f - 5, SH * 0.70f - 5, SH * 0.236f, SH * .236f), texFire1);
            }
            else
                GUI.DrawTexture(new Rect(SW - SH * 0.237f, SH * 0.70f, SH * 0.216f, SH * 0.216f), texFire);
        }
        if (GUI.Button(new Rect(SW - SH * 0.146f, SH * 0.401f, SH * 0.128f, SH * 0.128f), string.Empty, texSnipper))
        {
            // The scope cannot be toggled while a reload is running.
            if (!(Time.time <= timeReload))
                isSnipper = !isSnipper;
        }
    }

    /// <summary>
    /// A shot needs all of these: the reload time has passed, countReload &gt;= 0, rounds are left
    /// and the gun's Animation is not playing, so the Fire clip's length sets the fire rate. A shot
    /// records the frame for LateUpdate's flash, plays sounds, takes a round and casts the hit ray.
    /// The 30th shot reaches 0 rounds and starts the reload in the same call.
    /// </summary>
    public virtual void BulletFire()
    {
        if (!(Time.time <= timeReload))
        {
            if (countReload >= 0)
            {
                if (playerGunBurst > 0)
                {
                    if (!GunMachine.GetComponent<Animation>().isPlaying)
                    {
                        m_LastFrameShot = Time.frameCount;
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                            AudioSource.PlayClipAtPoint(FireSound, transform.position);
                        GetComponent<AudioSource>().PlayOneShot(shellSound, 1f);
                        GunMachine.GetComponent<Animation>().Play("Fire");
                        if (playerGunBurst > 0)
                            playerGunBurst--;
                        this.OnColliderHit();
                    }

                }
                if (!(Time.time <= timeReload) && playerGunBurst <= 0 && countReload > 0)
                    ReloadWeapon();
            }


        }
        // With an empty magazine, the empty-gun sound plays at most about once per second, because
        // dryFireTime is truncated the same way.
        if (playerGunBurst <= 0 && !(Time.time <= dryFireTime))
        {
            dryFireTime = (int)(Time.time + 1);
            if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioSource.PlayClipAtPoint(this.playerBurstSound, transform.position);
        }
    }
    /// <summary>
    /// Refills the magazine at once but blocks firing until timeReload. Time.time 12.7 gives
    /// (int)16.7 = 16, so firing resumes after 16 s, about 3.3 s later.
    /// </summary>
    public virtual void ReloadWeapon()
    {
        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(this.ReloadSound, transform.position);
        GunMachine.GetComponent<Animation>().Play("Reload");
        timeReload = (int)(Time.time + 4);
        isReloadSec = true;
        countReload -= 0;
        playerGunBurst = 30;
    }

    /// <summary>
    /// Casts from the centre of Camera.main's viewport, which needs a camera tagged MainCamera. The
    /// hit is stored in the field, which hitEnemy1 and hitEnemy2 read, so they are only valid right
    /// after a successful cast.
    /// </summary>
    public virtual void OnColliderHit()
    {
        Ray ray = Camera.main.ViewportPointToRay(new Vector3(.5f, .5f, 0));
        if (Physics.Raycast(ray, out hit))
        {

            string targetTag = hit.collider.tag;

            if (targetTag == "Enemy1")
                hitEnemy1();
            else if (targetTag == "Enemy2")
                hitEnemy2();
            else if (targetTag == "Cooling" || targetTag == "Tower")
                GetComponent<AudioSource>().PlayOneShot(metalSound, 1f);
            else if (targetTag == "Roof")
            {
                // The impact effect spawns at the hit point and is removed after 1 second.
                GameObject terrain = Instantiate(prefebTerrain, hit.point, transform.rotation);
                Destroy(terrain, 1.0f);
                GetComponent<AudioSource>().PlayOneShot(concreteSound, 1f);
            }

            else
            {
                print("Nothing");
            }



        }
    }




    /// <summary>
    /// Restores normal time, which also restarts Update's countdown, and switches the paused audio
    /// and panels back.
    /// </summary>
    public void resumeGame()
    {
        isPause = false;
        Time.timeScale = 1;
        pausePanel.SetActive(false);
        helicopterSound.Play();
        timePanel.SetActive(true);
        heliAudio.SetActive(true);
    }
    /// <summary>
    /// The hit object needs an Animation with both "StandingGetHit" and "daying" clips. The score
    /// rises only while "daying" is not already playing, so repeated hits during the 1-second
    /// destroy delay count once. The death clip runs on layer 4, which outranks the hit reaction on
    /// layer 1.
    /// </summary>
    public virtual void hitEnemy1()
    {
        fireEffect = Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);
        {
            hit.collider.gameObject.GetComponent<Animation>()["StandingGetHit"].layer = 1;
            hit.collider.gameObject.GetComponent<Animation>().Play("StandingGetHit");
        }
        if (!hit.collider.gameObject.GetComponent<Animation>().IsPlaying("daying"))
        {
            int n = UnityEngine.Random.Range(0, 3);
            score += 10;
            if (n == 0)
                GetComponent<AudioSource>().PlayOneShot(hit1EnemyDownSound, 1f);
            else if (n == 1)
                GetComponent<AudioSource>().PlayOneShot(hit2GoodShotCommanderSound, 1f);
            else
                GetComponent<AudioSource>().PlayOneShot(hit3WellDoneSound, 1f);
        }
        {
            hit.collider.gameObject.GetComponent<Animation>()["daying"].layer = 4;
            hit.collider.gameObject.GetComponent<Animation>().Play("daying");

        }

        Destroy(hit.collider.gameObject, 1.0f);
    }
    /// <summary>
    /// Same scoring as hitEnemy1, but using the "Daying_on_back" clip with no hit reaction. DrawRay
    /// only shows in the editor's Scene view.
    /// </summary>
    public virtual void hitEnemy2()
    {

        Debug.DrawRay(this.transform.position, hit.point, Color.green);
        print("set");

        fireEffect = Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);
        if (!hit.collider.gameObject.GetComponent<Animation>().IsPlaying("Daying_on_back"))
        {
            int n = UnityEngine.Random.Range(0, 3);
            score += 10;
            if (n == 0)
                GetComponent<AudioSource>().PlayOneShot(hit1EnemyDownSound, 1f);
            else if (n == 1)
                GetComponent<AudioSource>().PlayOneShot(hit2GoodShotCommanderSound, 1f);
            else
                GetComponent<AudioSource>().PlayOneShot(hit3WellDoneSound, 1f);
        }
        {
            hit.collider.gameObject.GetComponent<Animation>()["Daying_on_back"].layer = 4;
            hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_back");

        }

        Destroy(hit.collider.gameObject, 1.0f);
    }
}
