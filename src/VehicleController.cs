using UnityEngine;

/// <summary>
/// This class sits on the player's car.
/// </summary>
public class VehicleController : MonoBehaviour
{
    /// <summary>
    /// Returns the car's Rigidbody.
    /// </summary>
    public Rigidbody getRigidBody()
    {
        return GetComponent<Rigidbody>();
    }
}
