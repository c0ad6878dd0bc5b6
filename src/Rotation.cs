/*
 * Spins the object around its z axis at rotationSpeed degrees per second, but only during play.
 */
using UnityEngine;

public class Rotation : MonoBehaviour
{
    public float rotationSpeed = 25f;

    private void Update()
    {
        if (GameLogic.gameState == GameState.GamePlay)
            transform.Rotate(new Vector3(0f, 0f, rotationSpeed * Time.deltaTime));
    }
}
