/*
 * Fits the attached camera's viewport to the aspect ratio stored in two prefs, centring the
 * picture with equal bars on both sides. Start caches the camera, then calls UpdateCrop.
 */
using UnityEngine;

public class cameraCrop : MonoBehaviour
{
    public Vector2 targetAspect = Vector2.zero;
    public float aspect1;
    public float aspect2;
    private Camera _camera;

    void Start()
    {
        _camera = GetComponent<Camera>();
        UpdateCrop();
    }

    /// <summary>
    /// Public so it can be rerun after the prefs change; it needs Start to have cached _camera
    /// first.
    /// </summary>
    public void UpdateCrop()
    {
        // Missing prefs read as 16:9, the ratio beginningPref seeds on most devices.
        targetAspect = new Vector2(PlayerPrefs.GetFloat("aspectFloat1", 16f), PlayerPrefs.GetFloat("aspectFloat2", 9f));

        float screenRatio = (float)Screen.width / (float)Screen.height;
        float targetRatio = targetAspect.x / targetAspect.y;

        if (Mathf.Approximately(screenRatio, targetRatio))
        {
            _camera.rect = new Rect(0, 0, 1, 1);
        }
        else if (screenRatio > targetRatio)
        {
            // Screen wider than target: 2400x1080 is 2.22 against 16:9 at 1.78, so width 0.8 and
            // bars of 0.1 at each side.
            float normalizedWidth = targetRatio / screenRatio;
            float barThickness = (1f - normalizedWidth) / 2f;
            _camera.rect = new Rect(barThickness, 0, normalizedWidth, 1);
        }
        else
        {
            // Screen narrower than target: the height shrinks and the bars go top and bottom.
            float normalizedHeight = screenRatio / targetRatio;
            float barThickness = (1f - normalizedHeight) / 2f;
            _camera.rect = new Rect(0, barThickness, 1, normalizedHeight);
        }
    }
}
