/*
 * Applies the player's saved look once, at start: valuepasser.instance.spriteselected picks which
 * sprite the SpriteRenderer shows, and colortoggleint picks the tint of the sprite and the start
 * colour of the trails. Nothing runs after Start, so changes to those values take effect only when
 * the object is next created.
 */
using UnityEngine;

public class playerspriteSelection : MonoBehaviour
{
    /// <summary>
    /// Indexed directly by spriteselected, so it must hold at least 16 sprites for cases 0 to 15 to
    /// work.
    /// </summary>
    public Sprite[] playerSprites;
    public GameObject trailObject;
    
    // Start is called before the first frame update

    private void Start()
    {
        // Each case from 0 to 15 uses the sprite at the same index; any other value, such as -1 or
        // 16, falls back to index 0.
        switch (valuepasser.instance.spriteselected)
        {
            case 0:
                // Needs a SpriteRenderer on this object; GetComponent is looked up again in each
                // case.
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[0];
                break;

            case 1:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[1];

                break;
            case 2:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[2];

                break;
            case 3:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[3];

                break;
            case 4:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[4];

                break;
            case 5:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[5];

                break;
            case 6:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[6];

                break;
            case 7:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[7];

                break;
            case 8:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[8];

                break;
            case 9:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[9];

                break;
            case 10:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[10];

                break;
            case 11:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[11];

                break;
            case 12:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[12];

                break;
            case 13:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[13];

                break;
            case 14:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[14];

                break;
            case 15:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[15];

                break;
            default:
                transform.GetComponent<SpriteRenderer>().sprite = playerSprites[0];

                break;
        }

        // Case 0 gives a white sprite with a pink trail, cases 1 to 3 tint the sprite and
        // trailObject's trail with one shared colour, and any other value leaves all colours as
        // they are.
        switch (valuepasser.instance.colortoggleint)
        {
            case 0:
                GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                // Only case 0 sets this object's own TrailRenderer, so after cases 1 to 3 it keeps
                // its existing start colour and only trailObject's trail changes.
                GetComponent<TrailRenderer>().startColor = new Color32(255, 131, 200, 255);
                trailObject.GetComponent<TrailRenderer>().startColor = new Color32(255, 131, 200, 255);
                break;
            case 1:
                GetComponent<SpriteRenderer>().color = new Color32(151, 255, 6, 255);
                trailObject.GetComponent<TrailRenderer>().startColor = new Color32(151, 255, 6, 255);

                break;
            case 2:
                GetComponent<SpriteRenderer>().color = new Color32(1, 246, 255, 255);
                trailObject.GetComponent<TrailRenderer>().startColor = new Color32(1, 246, 255, 255);

                break;
            case 3:
                GetComponent<SpriteRenderer>().color = new Color32(255, 26, 26, 255);
                trailObject.GetComponent<TrailRenderer>().startColor = new Color32(255, 26, 26, 255);

                break;

            default:
                break;
        }



       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
