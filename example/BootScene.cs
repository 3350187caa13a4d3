// The boot scene: stands in for the engine's scene file of the game's start.
using System.Reflection;
using UnityEngine;
using B = Build;

public static class BootScene
{
    public static void Build()
    {
        var boot = B.Add<eBootSceneLoad>("boot").gameObject;

        // Every clip, source and object of the audio bank, each named after its field.
        var audio = B.Add<pAudioReferences>("audio_references", boot);
        // The bank's own AudioSource is added before the loop, so it sits on audio_references
        // itself; cAudio.PlaySound plays every one-shot clip through this component, while the
        // AudioSource fields each get a separate child object.
        audio.gameObject.AddComponent<AudioSource>();
        // DeclaredOnly with Public and Instance takes only the public fields declared on
        // pAudioReferences itself; any field that is neither a clip nor a source gets a new child
        // GameObject, so such a field must be able to hold one or SetValue throws.
        foreach (FieldInfo f in typeof(pAudioReferences).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            // cAudio.PlaySound fetches a clip by the name of a cAudio.Sound value, so each Sound
            // name must match a field that is filled here.
            if (f.FieldType == typeof(AudioClip)) f.SetValue(audio, new AudioClip { name = f.Name });
            else if (f.FieldType == typeof(AudioSource)) f.SetValue(audio, B.Add<AudioSource>(f.Name, audio.gameObject));
            else f.SetValue(audio, B.Obj(f.Name, audio.gameObject));
        }
        // ReelRolling is one of the plain child objects made by the loop's last branch; it starts
        // switched off.
        B.Off(audio.ReelRolling);

        var dialogs = B.Add<pHudDialogsReferences>("hud_dialogs_references", boot);
        var go = dialogs.gameObject;
        // The blocker and the waiter start hidden, so nothing covers the screen until a script
        // switches them on.
        dialogs.blocker = B.Off(B.Obj("blocker", go));
        dialogs.waiter = B.Off(B.Label("waiter", go, "Please wait...").gameObject);
        dialogs.networkDialog = Dialog(go, "network_dialog", "network_ok", "No network connection.");
        dialogs.enableIOSPaymentsDialog = Dialog(go, "ios_payments_dialog", "ios_payments_ok", "Please enable in-app purchases.");
        dialogs.errorDialog = Dialog(go, "error_dialog", "error_ok", "The purchase could not be completed.");
        dialogs.googleLoginErrorDialog = Dialog(go, "google_login_dialog", "google_login_ok", "Please sign in to Google Play.");
        dialogs.karmaBuyBtn = B.Off(B.Obj("karma_buy_btn", go));

        // The loading view is the one label left active under the boot object.
        B.Label("loading_view", boot, "Loading...");
    }

    // A hidden dialog with its message and a close button.
    static GameObject Dialog(GameObject parent, string name, string ok, string text)
    {
        // The dialog is switched off before its message and button are added, so GameObject.Find
        // cannot reach any of them until the dialog is shown.
        var dialog = B.Off(B.Obj(name, parent));
        B.Label("message", dialog, text);
        B.Add<eShopDlgClosed>(ok, dialog);
        return dialog;
    }
}
