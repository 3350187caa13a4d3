// The grand wheel scene: stands in for the engine's scene file; only the diamond dialog is rebuilt.
using B = Build;

public static class WheelScene
{
    public static void Build()
    {
        var dialog = B.Obj("wheel_diamond_dialog");
        B.Label("message", dialog, "You won diamonds!");
        B.Add<eOkWheelBtnClick>("wheel_ok", dialog);
    }
}
