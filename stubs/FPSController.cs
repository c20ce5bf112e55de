// Stand-in for the third-party first-person controller kit (FPSController) that Movement drives:
// it turns, walks through the object's CharacterController, and jumps.
using UnityEngine;

public class FPSController : MonoBehaviour
{
    public float walkSpeed = 5f;
    public float jumpSpeed = 5f;
    public float gravity = 20f;
    bool airborne;
    float ground, rise;

    /// <summary>Turns the object about y by the x amount.</summary>
    public void Aim(Vector2 look) => transform.Rotate(0, look.x, 0);

    /// <summary>Moves along the object's own axes at walkSpeed.</summary>
    public void Move(Vector3 direction) =>
        GetComponent<CharacterController>().Move(transform.rotation * direction * walkSpeed * Time.deltaTime);

    /// <summary>On the ground, a press starts a jump; in the air, the jump goes on until it lands.</summary>
    public void Jump(bool jump)
    {
        if (!airborne && jump)
        {
            airborne = true;
            ground = transform.position.y;
            rise = jumpSpeed;
        }
        if (!airborne) return;
        rise -= gravity * Time.deltaTime;
        GetComponent<CharacterController>().Move(Vector3.up * rise * Time.deltaTime);
        Vector3 p = transform.position;
        if (p.y > ground) return;
        transform.position = new Vector3(p.x, ground, p.z);
        airborne = false;
    }
}
