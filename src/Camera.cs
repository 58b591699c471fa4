/*
 * Every physics step, eases the camera toward the player plus an offset and turns it to face the
 * player.
 */
using UnityEngine;



public class Camera : MonoBehaviour
{
    public Transform Player;
    public Vector3 offset;
    [Range(0f,1f)]
    public float Smoothness = 0.123f;

    void FixedUpdate()
    {
        var TargetPosition = Player.position + offset;
        // Each step covers a fixed fraction of the remaining gap, which is about 12% at 0.123.
        transform.position = Vector3.Lerp(transform.position, TargetPosition, Smoothness);
        transform.LookAt(Player.position);
    }
}
