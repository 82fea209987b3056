/*
 * Moves the player each frame by pushing its Rigidbody from an on-screen touch pad or from device
 * tilt, as chosen by the shared Settings.controllerType string. It also tops up a charge counter
 * every 30 seconds and shows the charges on a button that toggles the object's Light. It ends the
 * round after 300 seconds, or when Settings.inGame is cleared, by spawning Teleport and removing
 * the player. OnGUI draws the score, the pad, a fill meter and a pause menu; pausing sets
 * Time.timeScale to 0, which stops movement and freezes the clock both timers read.
 */
using UnityEngine;


public class playercontrol : MonoBehaviour
{
    public AudioClip click;
    /// <summary>
    /// Only the menu button in OnGUI enters _pause and only its Play button leaves it; Update moves
    /// the body only in _continue.
    /// </summary>
    private enum pauseState { _pause, _continue };
    private pauseState state = pauseState._continue;
    public GUISkin Skin;
    public float force;
    public int destHit;
    /// <summary>
    /// Time.time at which the next charge is granted; because it starts at 0, the first frame with
    /// Time.time above 0 already grants one.
    /// </summary>
    private float delay;
    /// <summary>
    /// Set once the time limit ends the round, so that branch of Update runs once and movement
    /// stops for good.
    /// </summary>
    public bool isLock;
    public float _lastgametime;
    public GameObject Teleport;
    public float gameTime = 300;//5 minutes
    void Start()
    {
        Settings.revert = false;
    }
    
    [HideInInspector]
    public float TakeItObj;
    private float drawCircle;
    void Update()
    {   
        // Fraction of the meter that OnGUI fills: 0 is empty and 1 is full, so a TakeItObj of 2
        // gives 0.4.
        drawCircle = TakeItObj / 5f;
        if(TakeItObj == 5f)
        {
            destHit+=1;
            TakeItObj = 0;

        }

  
        if(!isLock && state == pauseState._continue)
        {
            #region Joystic
             if (Settings.controllerType == "Joystic")
             {
                    float x = Input.mousePosition.x;
                    float y = Screen.height - Input.mousePosition.y;

                   // Only touches inside the bottom-left square of side Screen.height / 2 count,
                   // the same square OnGUI draws as the pad; y was flipped above to count from the
                   // top, as GUI coordinates do.
                   if (Input.GetMouseButton(0) && x <= Screen.height / 2 && y >= Screen.height - Screen.height / 2)
                   {
                        float t_y = Screen.height - y;
                        // Maps the pad to -1..1 on each axis: on a 1080-high screen the pad is 540
                        // wide, so x = 270 gives 270/270 - 1 = 0, the centre, and x = 540 gives 1.
                        float _x = x / ((Screen.height / 2) / 2) - 1;
                        float _y = t_y / ((Screen.height / 2) / 2) - 1;
                        //hold up
                        if (_x >= -0.5f && _x <= 0.5f && _y >= 0.2f)
                        {
                            rigidbody.AddForce(Vector3.forward * force);
                        }
                        //hold down
                        if (_x >= -0.5f && _x <= 0.5f && _y <= -0.2f)
                        {
                            rigidbody.AddForce(Vector3.back * force);
                        }
                        //hold right
                        if (_y >= -0.5f && _y <= 0.5f && _x >= 0.2f)
                        {
                            rigidbody.AddForce(Vector3.right * force);
                        }
                        //hold left
                        if (_y >= -0.5f && _y <= 0.5f && _x <= -0.2f)
                        {
                            rigidbody.AddForce(Vector3.left * force);
                        }
                    }
             }
             #endregion
             #region Acceleration

                if (Settings.controllerType == "Acceleration")
                {
                    float inputX, inputY, accelerationX, accelerationY;
               
                        float ax = Mathf.Pow(Input.acceleration.x, 2);
                        float ay = Mathf.Pow(Input.acceleration.y, 2);
                        float az = Mathf.Pow(Input.acceleration.z, 2);

                        // A_Y and A_X are the gravity components off each axis, so the ratios
                        // below are the tangents of the tilt angles; Atan turns them into radians,
                        // which are then scaled by 10.
                        float A_Y = Mathf.Sqrt(ay + az);
                        float A_X = Mathf.Sqrt(ax + az);

                        {
                            inputX = Input.acceleration.x / A_Y;
                            inputY = Input.acceleration.y / A_X;
                            accelerationX = 10 * Mathf.Atan(inputX);
                            accelerationY = 10 * Mathf.Atan(inputY);
                    
                            // A reading above 1, about 0.1 rad of tilt, pushes with the value
                            // times 3, truncated; accelerationY 2.5 gives 7.5, so 7, and the force
                            // tops out near 47 when the device is tilted vertical.
                            if (accelerationY > 1)
                            {
                                rigidbody.AddForce(Vector3.forward * (int)(accelerationY * 3f));
                            }
                            if (accelerationY < -1)
                            {
                                rigidbody.AddForce(Vector3.back * (int)((accelerationY) * -3f));
                            }
                            if (accelerationX < -1)
                            {
                                rigidbody.AddForce(Vector3.left * (int)((accelerationX) * -3f));
                            }
                            if (accelerationX > 1)
                            {
                                rigidbody.AddForce(Vector3.right * (int)(accelerationX * 3f));
                            }
                        }
                }
             #endregion
        }
        #region LightCharge
        // While fewer than 5 charges are held, one is added every 30 seconds of Time.time;
        // Time.time stops while Time.timeScale is 0, so pausing also pauses the recharge.
        if (destHit < 5)
        {
            if(destHit == 0)
            {
                gameObject.GetComponent<Light>().enabled = false;
            }
            if (delay < Time.time)
            {
                delay = Time.time + 30;
                destHit++;
            }
        }
        #endregion
        // After 300 seconds of Time.time this branch spawns Teleport 5 units above and has the
        // camera's playsound play its teleport clip. It also stops the camera script, freezes the
        // body and destroys the player after 5 seconds. Setting isLock stops it from running
        // again.
        if (Time.time > 300f && !isLock && Settings.inGame)
        {
            Instantiate(Teleport, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y+5, gameObject.transform.position.z), Quaternion.identity);
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<playsound>().isEnd = true;
            Destroy(gameObject, 5f);
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<camgoplayer>().enabled = false;
            rigidbody.isKinematic = true;
            isLock = true;
        }
        else if (Settings.inGame == false)
        {
            // Same teardown when Settings.inGame has been cleared; setting it back to true makes
            // this branch run only once.
            Instantiate(Teleport, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y+5, gameObject.transform.position.z), Quaternion.identity);
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<playsound>().isEnd = true;
            Destroy(gameObject, 5f);
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<camgoplayer>().enabled = false;
            rigidbody.isKinematic = true;
            Settings.inGame = true;
        }
    }

    public Texture clearBall;
    public Texture fullsBall;

    void OnGUI()
    {
        switch (state)
        {
            case pauseState._continue:
                GUILayout.BeginArea(new Rect(0, 0, 100, 50));
                GUILayout.Label("Score: " + Settings.score, Skin.label);
                GUILayout.EndArea();
                if (Settings.controllerType == "Joystic")
                {
                    // This is the same bottom-left square that Update reads touches from.
                    GUILayout.BeginArea(new Rect(0, Screen.height - Screen.height / 2, Screen.height / 2, Screen.height / 2));
                    GUILayout.Box(string.Empty, Skin.box, GUILayout.Width(Screen.height / 2), GUILayout.Height(Screen.height / 2));
                    GUILayout.EndArea();
                }
                GUI.DrawTexture(new Rect(Screen.width - Screen.height / 5, Screen.height - Screen.height / 5, Screen.height / 5, Screen.height / 5), clearBall);
                // The group clips the full texture to the bottom drawCircle share of the square.
                // With Screen.height 1000 the side is 200; at 0.5 the group starts at y 900, and
                // the texture is shifted up 100 inside it, so only screen rows 900 to 1000 show.
                GUI.BeginGroup(new Rect(Screen.width - Screen.height / 5, Screen.height - Screen.height / 5 * drawCircle, Screen.height / 5, Screen.height / 5), string.Empty);
                    GUI.DrawTexture(new Rect(0, -Screen.height / 5 + Screen.height / 5 * drawCircle, Screen.height / 5, Screen.height / 5), fullsBall);
                    GUI.EndGroup();
                if (destHit > 0)
                {
                    // The charge count is the button's text, and pressing it toggles the Light
                    // without changing the count.
                    if (GUI.Button(new Rect(Screen.width - Screen.height / 5, Screen.height - Screen.height / 5, Screen.height / 5, Screen.height / 5), destHit.ToString(), Skin.FindStyle("DestroyIn")))
                    {
                        audio.PlayOneShot(click);
                        if (destHit > 0)
                        {
                            gameObject.GetComponent<Light>().enabled = !gameObject.GetComponent<Light>().enabled;
                           
                        }
                    }
                }
                else
                {

                    GUI.Box(new Rect(Screen.width - Screen.height / 5, Screen.height - Screen.height / 5, Screen.height / 5, Screen.height / 5), destHit.ToString(), Skin.FindStyle("DestroyOut"));
                }
              
                if (GUI.Button(new Rect(Screen.width - Screen.height / 5, 0, Screen.height / 5, Screen.height / 5), string.Empty, Skin.FindStyle("Menu")))
                {
                    audio.PlayOneShot(click);
                    // A timeScale of 0 freezes physics and Time.time, while OnGUI keeps running,
                    // so the pause buttons still respond.
                    Time.timeScale = 0;
                    state = pauseState._pause;
                }
                break;
            case pauseState._pause:
                GUILayout.BeginArea(new Rect(-20, 20, Screen.width+20, Screen.height-50));
                GUILayout.Button("Controller: " + Settings.controllerType, Skin.button);
                GUILayout.EndArea();

                // These strings must match the checks in Update exactly, or neither control scheme
                // moves the player.
                if (GUI.Button(new Rect(0, Screen.height / 5, Screen.height / 5, Screen.height / 5), string.Empty, Skin.FindStyle("J")))
                {
                    audio.PlayOneShot(click);
                    Settings.controllerType = "Joystic";
                }

                if (GUI.Button(new Rect(0, Screen.height - Screen.height / 5 * 3, Screen.height / 5, Screen.height / 5), string.Empty, Skin.FindStyle("A")))
                {
                    audio.PlayOneShot(click);
                    Settings.controllerType = "Acceleration";
                }
                if (GUI.Button(new Rect(0, Screen.height - Screen.height / 5, Screen.height / 5, Screen.height / 5), string.Empty, Skin.FindStyle("Play")))
                {
                    audio.PlayOneShot(click);
                    Time.timeScale = 1;
                    state = pauseState._continue;
                }
                if (GUI.Button(new Rect(Screen.width - Screen.height / 5, Screen.height - Screen.height / 5, Screen.height / 5, Screen.height / 5), string.Empty, Skin.FindStyle("Exit")))
                {
                    audio.PlayOneShot(click);
                    // timeScale is global and survives the scene load, so it is reset first;
                    // otherwise the menu scene would start frozen.
                    Time.timeScale = 1;
                    Application.LoadLevel("menu");
                }
                break;
        }
    }
}
