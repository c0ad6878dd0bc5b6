/*
 * Handles mouse input on the collider: a press during play shrinks the object and plays particles,
 * release restores scale, and a completed click awards points.
 */
using UnityEngine;

[RequireComponent(typeof(Collider2D))]
public class Cookie : MonoBehaviour
{
    [SerializeField] private ParticleSystem particles;

    private void OnMouseDown()
    {
        if (GameLogic.gameState != GameState.GamePlay) return;

        transform.localScale = Vector3.one * 0.95f;
        particles.Play();
    }

    private void OnMouseUp()
    {
        transform.localScale = Vector3.one;
    }

    private void OnMouseUpAsButton()
    {
        if (GameLogic.gameState != GameState.GamePlay) return;

        The.gameLogic.GetPoints();
    }
}
