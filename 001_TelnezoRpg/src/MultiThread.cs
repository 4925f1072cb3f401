/// <summary>
/// Container for the abstract Work type that background jobs derive from.
/// </summary>
public class MultiThread
{
	/// <summary>
	/// A job supplies its body by overriding Run.
	/// </summary>
	public abstract class  Work
	{
		public abstract void Run ();
	}
}
