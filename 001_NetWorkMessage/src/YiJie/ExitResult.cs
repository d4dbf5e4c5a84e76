/*
 * Holds two string result constants, "0" and "1", for SDK exit handling.
 */
namespace YiJie{
	
	public class ExitResult {
		
		public const string SDKEXIT = "0";
		public const string SDKEXIT_NO_PROVIDE="1";
		
	}
	
}
