/*
 * Turns each configured Sounds entry into an AudioSource on this object and plays them by name,
 * and switches scenes or quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public Sounds[] sounds;

    void Awake() {
        foreach( Sounds sound in sounds)
        {
            // Sources exist only after Awake, so Play must not run before it.
            sound.Source = gameObject.AddComponent<AudioSource>();
            sound.Source.clip = sound.Sound;
            sound.Source.volume = sound.Volume;
            sound.Source.pitch = sound.Pitch;
            
        }
    }

    public void Play(string name)
    {
        // Takes the first entry whose Name matches exactly.
        Sounds sound = System.Array.Find(sounds, Sound => Sound.Name == name);
        sound.Source.Play();
    }

    public void QuitGame(){
        Debug.Log ("Quit");
        Application.Quit ();
    }
    public void StartGame(){
        // After a 2-second delay, DelayedStart is called by name.
        Invoke ("DelayedStart", 2.0f);
    }
    private void DelayedStart() {
        Debug.Log ("Start");
        // Loads the next scene in build order, so index 0 loads 1.
        SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex + 1);
    }
}
