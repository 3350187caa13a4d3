/*
 * Turns both tween endpoints half a turn about Y, swaps them and restarts the tween, so the object
 * runs back along its path.
 */
#region

using UnityEngine;

#endregion

public class CatMovement : MonoBehaviour
{
    public void MovementFinished()
    {
        var tween = gameObject.GetComponent<TweenTransform>();
        var to = tween.to;
        var from = tween.from;
        to.Rotate(new Vector3(0, 180, 0));
        from.Rotate(new Vector3(0, 180, 0));
        tween.to = from;
        tween.from = to;
        tween.Reset();
        tween.Play(true);
    }
}
