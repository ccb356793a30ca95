/*
 * Averages per-frame rates over each updateInterval seconds into FPS and hands one later reading
 * to a callback set by MeasureFPS; static helpers map memory size and fps to grade strings.
 */
using UnityEngine;

namespace game {
public class PerfStats : MonoBehaviour {
    public delegate void MeasureFPSCallback(float fps);

    public float updateInterval = 3;

    private float accum;
    private int   frames;
    private float timeleft;

    private float             measureDelay;
    private MeasureFPSCallback onMeasure;
    private bool              measureScheduled;
    
    public float FPS { get; private set; }
    
    public PerfStats() {}

    // Use this for initialization
    void Start() {
        timeleft = updateInterval;
    }

    // Update is called once per frame
    void Update() {
        timeleft -= Time.deltaTime;
        // Adds this frame's rate, 50 at deltaTime 0.02 and timeScale 1; a zero deltaTime adds
        // nothing but still counts as a frame.
        accum    += Time.deltaTime > 0 ? Time.timeScale / Time.deltaTime : 0;
        ++frames;
        measureDelay -= Time.deltaTime;
        // Interval ended - start new interval
        if (timeleft <= 0.0) {
            FPS       = accum / frames;
            timeleft  = updateInterval;
            accum     = 0.0f;
            frames    = 0;
            if (onMeasure == null) return;
            // The callback is armed at a boundary after the delay has run out and fires at the
            // next boundary, so it sees a full interval: with interval 3 and delay 5 set at an
            // interval start, it is armed at 6 and called at 9.
            if (measureScheduled) {
                onMeasure(FPS);
                onMeasure = null;
            } else if (measureDelay <= 0) {
                measureScheduled = true;
            }
        }
    }

    public void MeasureFPS(MeasureFPSCallback onMeasure, float delay = 0) {
        this.onMeasure = onMeasure;
        measureDelay   = delay;
    }
    
    public static string GetMemGradeStr() {
        int mem = SystemInfo.systemMemorySize;
        // systemMemorySize is in megabytes, so 3000 maps to "2gb".
        if (mem >= 4096) return "4gb";
        if (mem >= 2048) return "2gb";
        if (mem >= 1024) return "1gb";
        if (mem >= 512)  return "512mb";
        if (mem >= 256)  return "256mb";
        return "128mb";
    }
    
    public static string GetFPSGradeStr(float fps) {
        if (fps > 29) return "30fps";
        if (fps > 24) return "25fps";
        if (fps > 19) return "20fps";
        if (fps > 14) return "15fps";
        if (fps > 9) return "10fps";
        if (fps > 4) return "5fps";
        return "slideshow";
    }   

}
}
