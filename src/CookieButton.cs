/*
 * UI version of the clickable cookie. A press during play shrinks it, release or exit restores
 * scale, a click awards points, and the shine image spins while playing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CookieButton : MonoBehaviour,
    IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerClickHandler
{
    public RectTransform shine;

    private void Update()
    {
        // Spins at 12 degrees per second. The shine is optional, so a missing reference skips the
        // spin.
        if (GameLogic.gameState == GameState.GamePlay && shine)
            shine.Rotate(0f, 0f, 12f * Time.deltaTime);
    }

    public void OnPointerDown(PointerEventData e)
    {
        if (GameLogic.gameState == GameState.GamePlay)
            transform.localScale = Vector3.one * 0.94f;
    }

    public void OnPointerUp(PointerEventData e)
    {
        transform.localScale = Vector3.one;
    }

    public void OnPointerExit(PointerEventData e)
    {
        transform.localScale = Vector3.one;
    }

    public void OnPointerClick(PointerEventData e)
    {
        if (GameLogic.gameState == GameState.GamePlay)
            The.gameLogic.GetPoints();
    }
}
