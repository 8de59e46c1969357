using UnityEngine;

public class aspectRatio : MonoBehaviour
{

    public float firstVal;
    public float secondVal;

    public TextMesh fourText;
    public TextMesh sixteenText;
    public TextMesh eighteenText;

    void Start ()
    {
      firstVal = PlayerPrefs.GetFloat("aspectFloat1", 16f);
      secondVal = PlayerPrefs.GetFloat("aspectFloat2", 9f);

      // Exact float compares hold because the stored values are the literals aspectSelect writes.
      if (firstVal == 4f && secondVal == 3f) {fourText.color = Color.green;}
      if (firstVal == 16f && secondVal ==  9f) {sixteenText.color = Color.green;}
      if (firstVal == 18.5f && secondVal == 9f) {eighteenText.color = Color.green;}

      float targetaspect = firstVal / secondVal;

      // determine the game window's current aspect ratio
      float windowaspect = (float)Screen.width / (float)Screen.height;

      // current viewport height should be scaled by this amount
      float scaleheight = windowaspect / targetaspect;

      // obtain camera component so we can modify its viewport
      Camera camera = GetComponent<Camera>();

      // if scaled height is less than current height, add letterbox
      if (scaleheight < 1.0f)
      {
          Rect rect = camera.rect;

          rect.width = 1.0f;
          rect.height = scaleheight;
          rect.x = 0;
          // Centers the shortened viewport. E.g. a 16:9 target on a 4:3 screen gives scaleheight
          // 0.75 and y 0.125, a bar above and below.
          rect.y = (1.0f - scaleheight) / 2.0f;

          camera.rect = rect;
      }
      else // add pillarbox
      {
          // E.g. a 16:9 target on a 2:1 screen gives scaleheight 1.125, width 0.889 and x 0.056, a
          // bar at each side.
          float scalewidth = 1.0f / scaleheight;

          Rect rect = camera.rect;

          rect.width = scalewidth;
          rect.height = 1.0f;
          rect.x = (1.0f - scalewidth) / 2.0f;
          rect.y = 0;

          camera.rect = rect;
      }
    }
}
