internal sealed class AppState
{
	public static int xr=0, xt=0;
}
