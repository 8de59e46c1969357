using UnityEngine;

public class aspectRatio2 : MonoBehaviour {

    public float firstVal;
    public float secondVal;

    void Start ()
    {
      float val1 = PlayerPrefs.GetFloat("aspectFloat1");
      float val2 = PlayerPrefs.GetFloat("aspectFloat2");

      // Unset prefs read as 0, so 16:9 is the fallback.
      if (val1 == 0f || val2 == 0f) {
        firstVal = 16f;
        secondVal = 9f;
      }

      // This overrides the fallback whenever either value is nonzero, so only both zero keeps
      // 16:9.
      if (val1 != 0f || val2 != 0f) {
        firstVal = PlayerPrefs.GetFloat("aspectFloat1");
        secondVal = PlayerPrefs.GetFloat("aspectFloat2");
      }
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
          // E.g. a 16:9 target on a 4:3 screen gives height 0.75 and y 0.125.
          rect.y = (1.0f - scaleheight) / 2.0f;

          camera.rect = rect;
      }
      else // add pillarbox
      {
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
