internal sealed class AppState
{
	/// <summary>
	/// Process-wide counters; being static, they keep their values until the program exits.
	/// </summary>
	public static int MainFormOpen=0, MainFormClosed=0;
}
