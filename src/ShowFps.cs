using System.Linq;
using UnityEngine;

/*
Shows frames per second.
  Very useful for debugging, both in editor and standalone.
How to Use:
  Add this as a component to any gameobject in your scene.
*/

[ExecuteInEditMode]
public class ShowFps : MonoBehaviour {
    GUIText gui;
    float updateInterval = 1.0f;

    double lastInterval;
    int frames = 0;

    public void Start() {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    public void OnDisable() {
        if (gui)
            DestroyImmediate(gui.gameObject);
    }

    public void Update() {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;
        // Refreshes only after updateInterval (1 s) of real time, so the reading is an average
        // over many frames and ignores Time.timeScale.
        if (timeNow > lastInterval + updateInterval) {
            if (!gui)
            {
                GameObject go = new GameObject("FPS Display", typeof(GUIText));
                // The display is hidden and never saved with the scene, so OnDisable has to
                // destroy it.
                go.hideFlags = HideFlags.HideAndDontSave;
                go.transform.position = new Vector3(0, 0, 0);
                gui = go.GetComponent<GUIText>();
                gui.pixelOffset = (new Vector2(5, 55));
            }

            // For example, 45 frames over 1.5 s gives 30 FPS; the ms line turns that into 33.3 ms and
            // guards against dividing by zero.
            float fps = (float)(frames / (timeNow - lastInterval));
            float ms = 1000.0f / Mathf.Max(fps, 0.00001f);
            gui.text = ms.ToString("f1") + "ms " + fps.ToString("f2") + "FPS";
            frames = 0;
            lastInterval = timeNow;
        }
    }
}
