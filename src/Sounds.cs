/*
 * Per-sound settings edited in the Inspector, which GameManager gives an AudioSource and finds by
 * Name.
 */
using UnityEngine;

[System.Serializable]
public class Sounds
{
    public string Name;

    public AudioClip Sound;

    [Range(0f,1f)]
    public float Volume;
    [Range(0.1f,3f)]
    public float Pitch;

    [HideInInspector]
    public AudioSource Source;
}
