// Stand-in for the game's ad manager: ad services are not rebuilt here. It serves no ad; each call
// writes one line, "ad: <method>", so that a run shows which ad each screen asks for. It never
// reads or writes "removeads".
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    static void Ad([CallerMemberName] string method = "") => Debug.Log("ad: " + method);

    public void HideBanner() => Ad();
    public void ShowBannerAtTop() => Ad();
    public void ShowInterstitial() => Ad();
    public void ShowStartApp() => Ad();
    public void ShowApplovinStartapp() => Ad();
    public void ShowUnityAdmobStartAppheyzapapplovin() => Ad();
    public void ShowUnityAdmobStartApppplovin() => Ad();
    public void ShowUnityAdmobApplovinStartapp() => Ad();
    public void nativeaddsmall() => Ad();
    public void nativeaddLarge() => Ad();
    public void nativeadddestroy() => Ad();
}
