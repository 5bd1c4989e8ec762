/*
 * Replaces the scene's jukebox with a fresh copy at startup and keeps the music and sound on/off
 * settings in PlayerPrefs. Start reads "noSound" and "noMusic", and where a value is 1 it disables
 * the matching button and enables its event binding. sound() and music() flip their flag, update
 * the button, binding and stored value, and music() also messages the jukebox copy.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{

    public GameObject jukeBox;
    public GameObject jukeBoxObj;
    public bool musicOnOff = false;
    public bool soundOnOff = false;

    /// <summary>
    /// Index 0 is the music button and index 1 the sound button, so the array needs at least two
    /// entries.
    /// </summary>
    public dfButton[] buttons;

    public dfEventBinding btn_1;
    public dfEventBinding btn_1_2;

    public GameObject cloneJBox;


    // Use this for initialization
    void Start()
    {



        // The first object tagged JukeBox is destroyed, and then a jukebox prefab copy is made at
        // this object's position.
        jukeBoxObj = GameObject.FindGameObjectWithTag("JukeBox");

        Destroy(jukeBoxObj);

        cloneJBox = Instantiate(jukeBox, transform.position, transform.rotation) as GameObject;


        if (PlayerPrefs.GetInt("noSound") == 1)
        {

            buttons[1].IsEnabled = false;
            btn_1_2.enabled = true;

            soundOnOff = false;

        }


        if (cloneJBox != null)
        {

            if (PlayerPrefs.GetInt("noMusic") == 1)
            {

                buttons[0].IsEnabled = false;

                cloneJBox.SendMessage("tuneIsOff", SendMessageOptions.DontRequireReceiver);

                btn_1.enabled = true;


                musicOnOff = false;

            }



            // A missing key reads as 0, so music starts on by default.
            if (PlayerPrefs.GetInt("noMusic") == 0)
            {

                cloneJBox.SendMessage("tuneIsOn", SendMessageOptions.DontRequireReceiver);

            }

        }








    }


    public void sound()
    {
        // Both flags start false, so the first call always turns sound on.
        soundOnOff = !soundOnOff;
        if (soundOnOff == false)
        {
            print("Sound is off");
            buttons[1].IsEnabled = false;
            btn_1_2.enabled = true;


            PlayerPrefs.SetInt("noSound", 1);

        }

        else
        {
            print("Sound is  on ");
            buttons[1].IsEnabled = true;
            btn_1_2.enabled = false;

            PlayerPrefs.SetInt("noSound", 0);
        }
    }

    public void music()
    {
        // The flag flips before the check, so false means music was just switched off and
        // "noMusic" is stored as 1.
        musicOnOff = !musicOnOff;

        if (musicOnOff == false)
        {
            cloneJBox.SendMessage("tuneIsOff", SendMessageOptions.DontRequireReceiver);

            PlayerPrefs.SetInt("noMusic", 1);

            buttons[0].IsEnabled = false;
            btn_1.enabled = true;
        }

        else

        {

            cloneJBox.SendMessage("tuneIsOn", SendMessageOptions.DontRequireReceiver);

            PlayerPrefs.SetInt("noMusic", 0);

            buttons[0].IsEnabled = true;
            btn_1.enabled = false;
        }
    }

}
