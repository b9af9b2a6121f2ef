// Replacement for the dzHW library that the generated program links (not in this repository).
namespace dzHW
{
	public class dzHW
	{
		// Milliseconds since the system started.
		public int GetTickCount() { return System.Environment.TickCount; }
	}
}
