// Stand-in for the Facebook sign-in: nobody is signed in.

public static class cFBStateManager
{
	public static string fbId = "";
	public static string fbName = "";
}
