// Stand-in for the Admob ad plugin, not its code: there is no ad network. A requested ad is ready at once,
// and showing a ready ad only counts it.
public class AdmobAd {

	private static AdmobAd instance;
	private bool ready;
	public int shown;

	public static AdmobAd Instance()
	{
		if(instance == null)
		{
			instance = new AdmobAd();
		}
		return instance;
	}

	public void LoadInterstitialAd(bool hidden)
	{
		ready = true;
	}

	public void ShowInterstitialAd()
	{
		if(ready)
		{
			shown++;
			ready = false;
		}
	}
}
