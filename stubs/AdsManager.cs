// Stand-in for the ads manager, whose ad services can't be had here: each request writes one line
// naming it and shows nothing. A request that repeats the one just before it writes nothing.
using System;
using System.Runtime.CompilerServices;

public class AdsManager
{
	public static AdsManager Instance { get; } = new AdsManager ();

	string last;

	void request ([CallerMemberName] string name = null)
	{
		if (name != last)
			Console.WriteLine ("ad " + name);
		last = name;
	}

	public void ShowBannerAtBottom () { request (); }
	public void ShowBannerAtTopleft () { request (); }
	public void HideBanner () { request (); }
	public void nativeaddLarge () { request (); }
	public void Nativealargedestroy () { request (); }
	public void NativeaSmalldestroy () { request (); }
	public void ShowInterstitial () { request (); }
	public void playbuttonadd () { request (); }
	public void BackPressads () { request (); }
	public void LevelQuittt () { request (); }
	public void LevelPauseddd () { request (); }
	public void LevelCompleteee () { request (); }
	public void LevelFailleddd () { request (); }
}
