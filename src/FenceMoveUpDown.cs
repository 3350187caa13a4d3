/*
 * Drives a two-phase fence animation in FixedUpdate. While raising, the fence climbs to targetY
 * and then narrows its X scale toward targetScaleX. While lowering, it first widens back to the X
 * scale read in Awake and then sinks to its starting height. Reset switches to lowering and plays
 * a sound; StartMoveUp switches back to raising.
 */
#region

using UnityEngine;

#endregion

public class FenceMoveUpDown : MonoBehaviour
{
    public float ySpeed;
    public float targetY;
    private float scale;
    public float targetScaleX;
    public float scaleSpeed;
    private bool isMoveUp = true;
    private Vector3 defaultPosition;
    private float defaultScale;
    /// <summary>
    /// Keeps FixedUpdate idle until Awake has captured the starting position and scale.
    /// </summary>
    private bool Initialzed;

    private void Awake()
    {
        defaultPosition = gameObject.transform.position;
        scale = transform.localScale.x;
        defaultScale = transform.localScale.x;
        Initialzed = true;
    }

    private void FixedUpdate()
    {
        if (!Initialzed)
        {
            return;
        }
        if (isMoveUp)
        {
            if (transform.position.y < targetY)
            {
                transform.Translate(new Vector3(0f, ySpeed, 0f) * Time.deltaTime);
            }
            else
            {
                // Narrowing begins only after the fence reaches targetY, and the last step may
                // pass targetScaleX by up to one frame's amount.
                if (transform.localScale.x > targetScaleX)
                {
                    scale -= Time.deltaTime*scaleSpeed;
                    transform.localScale = new Vector3(scale, transform.localScale.y, transform.localScale.z);
                }
            }
        }
        else
        {
            if (transform.localScale.x < defaultScale)
            {
                scale += Time.deltaTime*scaleSpeed;
                transform.localScale = new Vector3(scale, transform.localScale.y, transform.localScale.z);
            }
            else
            {
                if (transform.position.y > defaultPosition.y)
                {
                    transform.Translate(new Vector3(0f, -ySpeed, 0f)*Time.deltaTime);
                }
            }
        }
    }

    /// <summary>
    /// Reseeds scale from the current transform so that widening continues from the actual width.
    /// </summary>
    public void Reset()
    {
        scale = transform.localScale.x;
        cAudio.PlaySound(cAudio.Sound.jungleFence);
        isMoveUp = false;
    }

    public void StartMoveUp()
    {
        isMoveUp = true;
    }
}
