/*
 * Merges keyboard, controller and on-screen stick input into single movement and camera axes, and
 * wraps the face and navigation buttons.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public static class InputManager {
    public static float VAxis() {
        float VertAxi = 0.0f;
        VertAxi += Input.GetAxis("KV");
        VertAxi += Input.GetAxis("XV");
        // The virtual axis is cast to int, which truncates toward zero, so the on-screen stick
        // counts only at full deflection. For example, 0.8 becomes 0 and -1 stays -1; after the
        // cast the sign is flipped.
        VertAxi += (int) CrossPlatformInputManager.GetAxis("MVT") * (-1);
        return Mathf.Clamp(VertAxi, -1.0f, 1.0f);
    }

    public static float VAxisRaw() {
        float VertAxi = 0.0f;
        VertAxi += Input.GetAxisRaw("KV");
        VertAxi += Input.GetAxisRaw("XV");
        VertAxi += (int) CrossPlatformInputManager.GetAxis("MVT") * (-1);
        // The raw sum is not clamped, so it can reach 3 in magnitude when all three sources agree.
        // VAxis, by contrast, clamps to -1..1.
        return VertAxi;
    }

    public static float HAxis() {
        float HorzAxi = 0.0f;
        HorzAxi += Input.GetAxis("KH");
        HorzAxi += Input.GetAxis("XH");
        HorzAxi += (int) CrossPlatformInputManager.GetAxis("MHZ");
        return Mathf.Clamp(HorzAxi, -1.0f, 1.0f);
    }

    public static float HAxisRaw() {
        float HorzAxi = 0.0f;
        HorzAxi += Input.GetAxisRaw("KH");
        HorzAxi += Input.GetAxisRaw("XH");
        HorzAxi += (int) CrossPlatformInputManager.GetAxis("MHZ");
        return HorzAxi;
    }

    /// <summary>
    /// The camera axes are unclamped, like the raw movement axes.
    /// </summary>
    public static float CHAxis() {
        float CamHorz = 0.0f;
        CamHorz += Input.GetAxisRaw("Horizontal");
        CamHorz += (int) CrossPlatformInputManager.GetAxis("MHC");
        return CamHorz;
    }

    public static float CVAxis() {
        float CamVert = 0.0f;
        CamVert += Input.GetAxisRaw("Vertical");
        CamVert += (int) CrossPlatformInputManager.GetAxis("MVC") * (-1);
        return CamVert;
    }

    /// <summary>
    /// GetButtonDown is true only in the frame the button goes down, so these methods suit one-shot
    /// actions.
    /// </summary>
    public static bool Apress() {
        return Input.GetButtonDown("AButton");
    }

    public static bool Xpress() {
        return Input.GetButtonDown("XButton");
    }

    public static bool Bpress() {
        return Input.GetButtonDown("BButton");
    }

    public static bool Ypress() {
        return Input.GetButtonDown("YButton");
    }

    public static bool NL() {
        return Input.GetButtonDown("NavLeft");
    }

    public static bool NR() {
        return Input.GetButtonDown("NavRight");
    }
}
