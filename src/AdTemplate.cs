/*
 * Base ad provider whose methods do nothing. Its ShowInterstitial returns false, so callers move
 * on to the next provider.
 */
using UnityEngine;

public class AdTemplate : MonoBehaviour
{
    public virtual void ShowBanner()
    {
        
    }

    public virtual void HideBanner()
    {
    }

    public virtual bool ShowInterstitial()
    {
        return false;
    }
}
